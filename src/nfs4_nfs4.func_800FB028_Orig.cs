/*
 * Starts a chunked transfer from an entry picked out of a table, using 2048-unit blocks, unless
 * the low two bits of a shared flags word are set. In that busy case it returns 0. The flags word
 * is the first word of a global block G, at the constant loaded into A3 minus 0x8000. Otherwise it
 * clamps the requested length, splits the position into a block number and an offset, and records
 * the chunk state in G. It then sets flag 2 and calls addtimer. If certain conditions hold, it
 * copies the first chunk at once with blockmove and either finishes or moves on to the next block.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a 1-based table index in A0, a destination in A1, a signed position in A2 and a
    /// requested length in A3. V0 returns 0 when busy, otherwise the length clamped to what the
    /// entry holds. S0–S4, RA and SP are saved in the prologue and restored before returning, so
    /// callers see them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FB028_Orig(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory, so this method only works when the caller
        // passes that implementation.
        PSMemory b = (PSMemory)m;
        uint t;
        uint lhs;
        uint rhs;

        // Each register or memory step is followed by a matching Pgxp call when tracking is on;
        // its first numbers are the register indices written or read, such as 29 for SP and 19 for
        // S3.
        t = c.SP;
        c.SP = c.SP - 0x30;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x30, c.SP, t); }
        // S3 is saved before it is overwritten with the requested length, which it carries through
        // the rest of the method and into V0.
        b.WriteU32(c.SP + 0x24, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24, c.S3); }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        c.A3 = 2148859904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        t = c.A3;
        // V1 becomes the address of G, and the flags word is read later from that same address
        // through A3 - 0x8000.
        c.V1 = c.A3 - 0x8000;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, -0x8000, c.V1, t); }
        t = c.A0;
        // Together with the -4 below, this turns the 1-based index into a byte offset into the
        // pointer table at G+0x34; for example, index 3 gives (3 << 2) - 4 = 8, the third pointer.
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, t); }
        b.WriteU32(c.SP + 0x2C, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x2C, c.RA); }
        b.WriteU32(c.SP + 0x28, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x28, c.S4); }
        b.WriteU32(c.SP + 0x20, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20, c.S2); }
        b.WriteU32(c.SP + 0x1C, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
        b.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }
        c.V0 = b.ReadU32(c.V1 + 0x34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x34, c.V0); }
        t = c.A0;
        c.A0 = c.A0 - 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -4, c.A0, t); }
        lhs = c.V0;
        rhs = c.A0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs); }
        c.V0 = b.ReadU32(c.A3 - 0x8000);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 - 0x8000, c.V0); }
        t = c.V0;
        // A nonzero value in the low two flag bits means a transfer is already under way; S0 is
        // still set to G+0x20 before the test, and the busy path returns 0 without touching G.
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t); }
        t = c.V1;
        c.S0 = c.V1 + 0x20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 3, 0x20, c.S0, t); }
        if (c.V0 != 0U)
        {
            c.V0 = 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        else
        {
            // Loads the entry pointer from the table slot, then the entry's word at +0x10.
            c.V0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            c.V0 = b.ReadU32(c.V0 + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x10, c.V0); }
            lhs = c.V0;
            rhs = c.A2;
            // V1 is the entry's +0x10 word minus the position. The signed compare clamps S3 down
            // to that difference when it is smaller; for example, 3000 requested with 2000 left
            // gives 2000.
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 2, 6, c.V1, lhs, rhs); }
            lhs = c.V1;
            rhs = c.S3;
            c.V0 = (int)lhs < (int)rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 19, c.V0, lhs, rhs); }
            if (c.V0 != 0U)
            {
                c.S3 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
            }
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            // Adding 0x7FF to a negative value before the arithmetic shift makes the division by
            // 2048 round toward zero. The remainder computed next therefore keeps A2's sign; for
            // example, 5000 gives block 2 and offset 5000 - 4096 = 904.
            if ((int)c.A2 < 0)
            {
                t = c.A2;
                c.V0 = c.A2 + 0x7FF;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, 0x7FF, c.V0, t); }
            }
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, t); }
            t = c.V0;
            c.V0 = c.V0 << 11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 11, c.V0, t); }
            lhs = c.A2;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 6, 2, c.V0, lhs, rhs); }
            // G+0x28 holds the offset within the current block and G+0x2C the destination. Both
            // are read back later by the immediate-copy path.
            b.WriteU32(c.S0 + 8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
            b.WriteU32(c.S0 + 0xC, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 0xC, c.A1); }
            // V0 ends up nonzero when the offset is nonzero or the clamped length is under 0x800.
            // Flag 8 is then set, so it stays clear only for a block-aligned transfer of at least
            // one full block.
            if (c.V0 == 0U)
            {
                t = c.S3;
                c.V0 = (int)c.S3 < 0x800 ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 0x800, c.V0, t); }
            }
            if (c.V0 != 0U)
            {
                c.V0 = b.ReadU32(c.A3 - 0x8000);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3 - 0x8000, c.V0); }
                t = c.V0;
                c.V0 = c.V0 | 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 8, c.V0, t); }
                b.WriteU32(c.A3 - 0x8000, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 - 0x8000, c.V0); }
            }

            c.V1 = b.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 8, c.V1); }
            lhs = c.V1;
            rhs = c.S3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 19, c.V0, lhs, rhs); }
            t = c.V0;
            // The first chunk is the smaller of the clamped length and the space left in the
            // block. With offset 904 and length 3000, 904 + 3000 is over 0x800, so the chunk is
            // 2048 - 904 = 1144.
            c.V0 = (int)c.V0 < 0x801 ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 0x801, c.V0, t); }
            if (c.V0 != 0U)
            {
                c.V0 = 0x800U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            }
            else
            {
                c.V0 = 0x800U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); }
            }

            // G+0x20 receives the first chunk length, and G+0x24 below receives what remains after
            // it; in the example that is 3000 - 1144 = 1856.
            b.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
            lhs = c.S3;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 19, 2, c.V0, lhs, rhs); }
            c.S2 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            b.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            // Reloads the entry pointer through A0, which still addresses the table slot; A0 is
            // free to overwrite only after this load.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            // The sign is captured before A2 is rounded, so the same toward-zero division as above
            // yields the block count.
            bool negative = (int)c.A2 < 0;
            t = c.S2;
            c.S1 = c.S2 - 0x8000;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 18, -0x8000, c.S1, t); }
            if (negative)
            {
                t = c.A2;
                c.A2 = c.A2 + 0x7FF;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 0x7FF, c.A2, t); }
            }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            t = c.V0;
            // S4 holds the address passed to addtimer here and later to deltimer, so both calls
            // name the same object.
            c.S4 = c.V0 - 0x5A0C;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, -0x5A0C, c.S4, t); }
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
            c.V1 = b.ReadU32(c.V1 + 0xC);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 0xC, c.V1); }
            t = c.A2;
            c.V0 = (uint)((int)c.A2 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 6, 11, c.V0, t); }
            // G+0x14 becomes the entry's +0xC word plus the block count, giving the target block,
            // and G+0x1C is cleared.
            b.WriteU32(c.S1 + 0x1C, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0x1C, 0U); }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
            b.WriteU32(c.S1 + 0x14, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 0x14, c.V1); }
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = b.ReadU32(c.S2 - 0x8000);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 - 0x8000, c.V0); }
            c.V1 = b.ReadU32(c.V1 - 0x105C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 0x105C, c.V1); }
            t = c.V0;
            // Flag 2 is set before addtimer runs. While it stays set, a later call sees the busy
            // bits and returns 0.
            c.V0 = c.V0 | 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 2, c.V0, t); }
            b.WriteU32(c.S2 - 0x8000, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 - 0x8000, c.V0); }
            t = c.V1;
            // Multiplies the global word by 12 as (v << 1) + v, then << 2. For example, 5 becomes
            // 15, then 60, stored at G+0x18.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t); }
            b.WriteU32(c.S1 + 0x18, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x18, c.V0); }
            // Each call first loads RA with a fixed return address, matching the value the callee
            // is expected to see.
            c.RA = 2148512108u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            addtimer(c, m);
            c.V1 = b.ReadU32(c.S1 + 0xC);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0xC, c.V1); }
            c.V0 = b.ReadU32(c.S1 + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x14, c.V0); }
            // The immediate copy is attempted only when G+0xC already equals the target block just
            // stored. When they differ, V0 returns the clamped length and the transfer stays
            // pending.
            if (c.V1 != c.V0)
            {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            }
            else
            {
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                c.V0 = b.ReadU32(c.S2 - 0x8000);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 - 0x8000, c.V0); }
                t = c.V0;
                // Flag 0x10 must be set and the separate global word must equal 2 before data is
                // copied here; otherwise only the setup above has happened.
                c.V0 = c.V0 & 0x10;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x10, c.V0, t); }
                if (c.V0 == 0U)
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = b.ReadU32(c.V0 - 0xFA0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0xFA0, c.V1); }
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.S3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
                        t = c.S1;
                        // blockmove gets the buffer at G+0x3C advanced by the in-block offset, the
                        // destination from G+0x2C and the first chunk length from G+0x20.
                        c.V0 = c.S1 + 0x3C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 0x3C, c.V0, t); }
                        c.A0 = b.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 8, c.A0); }
                        c.A1 = b.ReadU32(c.S0 + 0xC);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 0xC, c.A1); }
                        c.A2 = b.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0, c.A2); }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs); }
                        c.RA = 2148512188u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        blockmove(c, m);
                        c.V0 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
                        // A zero or negative remainder means the whole request fit in this first
                        // chunk.
                        if ((int)c.V0 <= 0)
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            c.V0 = b.ReadU32(c.S2 - 0x8000);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 - 0x8000, c.V0); }
                            c.V1 = 0xFFFFFFFDu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            lhs = c.V0;
                            rhs = c.V1;
                            // ANDing with 0xFFFFFFFD clears flag 2, ending the busy state, and
                            // deltimer is then called with the same S4 address used by addtimer.
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                            b.WriteU32(c.S2 - 0x8000, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 - 0x8000, c.V0); }
                            c.RA = 2148512344u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            deltimer(c, m);
                            c.V0 = b.ReadU32(c.S1 + 0x30);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x30, c.V0); }
                            // G+0x18 is cleared after deltimer. The optional handler pointer at
                            // G+0x30 is called only when nonzero.
                            b.WriteU32(c.S1 + 0x18, 0U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0x18, 0U); }
                            if (c.V0 != 0U)
                            {
                                t = c.SP;
                                // savegp writes into the stack slot at SP+0x10, and that saved
                                // word is passed back to func_800EBA00 after the handler returns.
                                c.A0 = c.SP + 0x10;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x10, c.A0, t); }
                                c.RA = 2148512368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                savegp(c, m);
                                // The handler pointer is read again after savegp and invoked
                                // through the dispatcher with A0 = 1.
                                c.V0 = b.ReadU32(c.S1 + 0x30);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x30, c.V0); }
                                c.A0 = 1U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.RA = 2148512384u;
                                Dispatcher.Call(c, m, c.V0);
                                c.A0 = b.ReadU32(c.SP + 0x10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10, c.A0); }
                                c.RA = 2148512396u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_800EBA00(c, m);
                            }
                        }
                        else
                        {
                            c.A0 = c.S4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                            c.V0 = b.ReadU32(c.S0 + 0xC);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0xC, c.V0); }
                            c.V1 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, c.V1); }
                            c.A0 = b.ReadU32(c.S0 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 4, c.A0); }
                            // More data remains: the offset resets to 0 for the next block, and
                            // the destination moves forward by the chunk just copied.
                            b.WriteU32(c.S0 + 8, 0U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 8, 0U); }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
                            b.WriteU32(c.S0 + 0xC, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0xC, c.V0); }
                            t = c.A0;
                            // A remainder under 0x800 becomes the last, partial chunk and sets
                            // flag 8. A full block sets the chunk to 0x800 and clears flag 8 with
                            // 0xFFFFFFF7.
                            c.V0 = (int)c.A0 < 0x800 ? 1U : 0U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 0x800, c.V0, t); }
                            if (c.V0 != 0U)
                            {
                                c.V0 = b.ReadU32(c.S2 - 0x8000);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 - 0x8000, c.V0); }
                                b.WriteU32(c.S0, c.A0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0, c.A0); }
                                t = c.V0;
                                c.V0 = c.V0 | 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 8, c.V0, t); }
                            }
                            else
                            {
                                c.V0 = 0x800U;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                b.WriteU32(c.S0, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                                c.V0 = b.ReadU32(c.S2 - 0x8000);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 - 0x8000, c.V0); }
                                c.V1 = 0xFFFFFFF7u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                            }
                            b.WriteU32(c.S2 - 0x8000, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 - 0x8000, c.V0); }
                            // Recomputes the address of G in A0 because A0 was used for call
                            // arguments above.
                            c.A0 = 2148859904u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            t = c.A0;
                            c.A0 = c.A0 - 0x8000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -0x8000, c.A0, t); }
                            c.V0 = b.ReadU32(c.S0 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
                            c.A1 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                            c.V1 = b.ReadU32(c.A0 + 0x14);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x14, c.V1); }
                            lhs = c.V0;
                            rhs = c.A1;
                            // The remaining length drops by the new chunk, and the target block at
                            // G+0x14 is bumped to the next block. With 1856 left, the chunk is
                            // 1856, the remainder becomes 0 and flag 8 is set.
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs); }
                            t = c.V1;
                            c.V1 = c.V1 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, t); }
                            b.WriteU32(c.S0 + 4, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                            b.WriteU32(c.A0 + 0x14, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 0x14, c.V1); }
                        }
                    }
                }
                // Every non-busy path returns the clamped length in V0, whatever happened with the
                // copy.
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            }
        }

        // Restores the saved registers from the same slots used in the prologue before releasing
        // the 0x30-byte frame.
        c.RA = b.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x2C, c.RA); }
        c.S4 = b.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x28, c.S4); }
        c.S3 = b.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24, c.S3); }
        c.S2 = b.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20, c.S2); }
        c.S1 = b.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1C, c.S1); }
        c.S0 = b.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18, c.S0); }
        t = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x30, c.SP, t); }
    }
}
