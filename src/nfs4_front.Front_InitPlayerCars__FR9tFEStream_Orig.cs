/*
 * Fills a caller-supplied structure, whose address arrives in A0 and is kept in S1, with the
 * player car entries and then registers each entry with the car manager object at 0x80110000 +
 * 21804. A mode byte in the global block at S3 (0x80110000 + 22712) picks how the 204-byte entries
 * are filled: one garage car, two pink-slips cars, or a loop that takes one or two cars from the
 * garage or stock getter. After each fill, the entry's byte at offset 197 is remapped through a
 * table inside the same entry, and the signed halfword count at offset 6 grows by one. A second
 * loop walks the filled entries, asks the manager whether each is an added model, adds it to the
 * in-game list, and copies its data into 20-byte records that start at offset 420. Registers live
 * in CpuContext under the MIPS calling convention, and every step is repeated into the PgxpCpu
 * tracking state when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Front_InitPlayerCars__FR9tFEStream_Orig(CpuContext c, IMemory m) {
        // Memory is cast to PSMemory for direct byte, halfword and word access, so the IMemory
        // passed in must be that type or the cast throws.
        PSMemory b = (PSMemory)m;
        uint prev, lhs, rhs;
        // Opens a 48-byte frame. Offsets 24 to 40 hold the saved S0 to S3 and RA, which are
        // restored at the end, and offsets 16 and 20 are locals whose addresses are passed to the
        // manager calls.
        uint s = c.SP;
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, s);
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // S1 keeps the structure pointer across every call, because the callees are free to
        // overwrite A0.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        prev = c.V0;
        // S3 holds the global settings block for the whole function. Offsets 3, 4, 92, 96, 192,
        // 291 to 294 and 298 are all read relative to it.
        c.S3 = c.V0 + 22712u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)22712, c.S3, prev);
        b.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // Resets the entry count at offset 6 to 0. Every later slot address is derived from this
        // count, so the first car always lands in slot 0.
        b.WriteU16(c.S1 + 6u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 6u, 0u);
        // Reads the mode byte. A value of 2 gives one garage car, 6 gives two pink-slips cars, and
        // any other value runs the looped fill further down.
        c.V1 = b.ReadU8(c.S3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        bool twoPresetCars = true;
        if (c.V1 != c.V0) {
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                // S2 is the index for the looped fill. It is cleared here so the loop starts at
                // car 0.
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                twoPresetCars = false;
            } else {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.S0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                prev = c.S0;
                c.S0 = c.S0 + 21804u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)21804, c.S0, prev);
                // Builds the arguments for the first pink-slips car: A0 is the manager, A1 is the
                // byte at S3+293, A2 is slot 0 at S1+8, and A3 is 0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                prev = c.S1;
                c.A2 = c.S1 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)8, c.A2, prev);
                c.A1 = b.ReadU8(c.S3 + 293u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                // RA is loaded with the guest return address before each call, just as a MIPS jal
                // would do, so the callee sees the value it expects.
                c.RA = 2147647832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);
                // The slot address is count*204 + 8, built from shifts and adds. For count 1:
                // 1*2+1 = 3, 3 + 3*16 = 51, 51*4 = 204, plus 8 gives S1+212.
                c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                prev = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
                lhs = c.S1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, lhs, rhs);
                // Remaps byte 197 of the entry: it is used as an index into a byte table at entry
                // offset 175, and the value found there replaces it. Here entry[197] = entry[175 +
                // entry[197]].
                c.V0 = b.ReadU8(c.A1 + 197u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                c.V0 = b.ReadU8(c.V0 + 175u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The remapped byte is written back before the count is raised, so the remap
                // applies to the slot that was just filled.
                b.WriteU8(c.A1 + 197u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 197u, c.V0);
                // Raises the count to 1, so the second pink-slips car goes into slot 1.
                c.V0 = b.ReadU16(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
                // A3 = 1 does two jobs here: it is the variable shift amount used just below, and
                // it is the fourth argument of the second GetPinkSlipsCar call.
                c.A3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                lhs = c.V0;
                rhs = c.A3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
                b.WriteU16(c.S1 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6u, c.V0);
                prev = c.V0;
                // Shifting left 16 and then arithmetic right 16 sign-extends the new count as a
                // 16-bit value before it is turned into the slot address.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                lhs = c.A3;
                rhs = c.V0;
                c.A2 = rhs << ((int)lhs & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, (int)lhs & 31, c.A2, rhs);
                lhs = c.A2;
                rhs = c.V0;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                prev = c.A2;
                c.V0 = c.A2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, prev);
                lhs = c.A2;
                rhs = c.V0;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                prev = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                prev = c.A2;
                c.A2 = c.A2 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, prev);
                // The second pink-slips car takes its selector from S3+294 and is written to slot
                // 1 at S1+212. Its remap and the count step to 2 happen in the shared block below.
                c.A1 = b.ReadU8(c.S3 + 294u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                lhs = c.S1;
                rhs = c.A2;
                c.A2 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, lhs, rhs);
                c.RA = 2147647952u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);
            }
        } else {
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 21804u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, prev);
            prev = c.S1;
            c.A2 = c.S1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)8, c.A2, prev);
            // Mode 2 takes one garage car: the selector is the byte at S3+291, the car goes into
            // slot 0 at S1+8, and A3 is 0.
            c.A1 = b.ReadU8(c.S3 + 291u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2147647788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetGarageCar__11tCarManagersR8tCarInfos(c, m);
        }

        // Both the mode 2 and the mode 6 paths arrive here with one slot still needing its remap
        // and count increment. For mode 2 that is slot 0, which leaves the count at 1; for mode 6
        // it is slot 1, which leaves the count at 2.
        if (twoPresetCars) {
            // Uses the same count*204 + 8 slot address and the same remap of entry[197] through
            // the table at entry offset 175 as above.
            c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
            prev = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
            lhs = c.S1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, lhs, rhs);
            c.V0 = b.ReadU8(c.A1 + 197u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            lhs = c.A1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
            c.V0 = b.ReadU8(c.V0 + 175u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.A1 + 197u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 197u, c.V0);
            // The count must be raised after the remap, because the slot address above is derived
            // from the count.
            c.V0 = b.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            b.WriteU16(c.S1 + 6u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6u, c.V0);
        } else {
            // Looped fill: one car per pass. The loop index S2 and the count both start at 0, so
            // in this loop they are equal.
            do {
                // Gives the runtime a chance to service pending interrupts on each pass.
                Interrupts.Poll(c, m);
                // A nonzero byte at S3+298 makes this pass use the garage getter; zero makes it
                // use the stock getter.
                c.V0 = b.ReadU8(c.S3 + 298u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u) {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, prev);
                    prev = c.S2;
                    // The index is sign-extended as 16 bits, and then the garage selector is read
                    // from the byte at S3+291+index.
                    c.A3 = c.S2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 18, 16, c.A3, prev);
                    prev = c.A3;
                    c.A3 = (uint)((int)c.A3 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, prev);
                    lhs = c.A3;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 19, c.V0, lhs, rhs);
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    c.A1 = b.ReadU8(c.V0 + 291u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    prev = c.V1;
                    c.A2 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 1, c.A2, prev);
                    lhs = c.A2;
                    rhs = c.V1;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.V0 = c.A2 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, prev);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                    prev = c.A2;
                    c.A2 = c.A2 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, prev);
                    lhs = c.S1;
                    rhs = c.A2;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, lhs, rhs);
                    // The garage call gets the manager in A0, the selector in A1, the slot address
                    // in A2, and the sign-extended index in A3.
                    c.RA = 2147648232u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetGarageCar__11tCarManagersR8tCarInfos(c, m);
                    // Recomputes the slot address after the call, because the callee may have
                    // changed V0, V1 and A1. V0 is then set to slot + entry[197], which feeds the
                    // shared remap read below.
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, lhs, rhs);
                    c.V0 = b.ReadU8(c.A1 + 197u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                } else {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, prev);
                    prev = c.S2;
                    // S0 keeps the sign-extended index, because it is needed again after the stock
                    // call.
                    c.S0 = c.S2 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 16, c.S0, prev);
                    prev = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, prev);
                    lhs = c.S0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 19, c.V0, lhs, rhs);
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    // The stock selector is the byte at S3+92+index.
                    c.A1 = b.ReadU8(c.V0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    prev = c.V1;
                    c.A2 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 3, 1, c.A2, prev);
                    lhs = c.A2;
                    rhs = c.V1;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.V0 = c.A2 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 4, c.V0, prev);
                    lhs = c.A2;
                    rhs = c.V0;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
                    prev = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                    prev = c.A2;
                    c.A2 = c.A2 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, prev);
                    lhs = c.S1;
                    rhs = c.A2;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 6, c.A2, lhs, rhs);
                    c.RA = 2147648104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetStockCar__11tCarManagersR8tCarInfo(c, m);
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
                    lhs = c.S1;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, lhs, rhs);
                    // After a stock fill, the table offset comes from the settings block instead
                    // of entry[197]: the signed byte entry[0] plus index*48 selects a byte at
                    // S3+96. For index 1 with entry[0] = 3, the byte read is S3+96+51.
                    prev = c.S0;
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                    c.V1 = (uint)(sbyte)b.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                    c.V0 = b.ReadU8(c.V1 + 96u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
                }
                // Shared remap for both getters: entry[197] is set to the byte at entry offset 175
                // plus the offset chosen above.
                c.V0 = b.ReadU8(c.V0 + 175u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                b.WriteU8(c.A1 + 197u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 197u, c.V0);
                // Entries whose byte at offset 2 equals 7 are treated differently: entry[197] is
                // cleared, and entry[199] takes a byte from S3+192 plus count*48 plus the signed
                // entry[0].
                c.V1 = b.ReadU8(c.A1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V1 = (uint)(short)b.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    prev = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = (uint)(sbyte)b.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
                    c.V0 = b.ReadU8(c.V1 + 192u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    b.WriteU8(c.A1 + 197u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 197u, 0u);
                    b.WriteU8(c.A1 + 199u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 199u, c.V0);
                }
                // Counts the car just filled. The stock lookup above used the index and this block
                // used the count, and the two match because both start at 0 and rise together.
                c.V0 = b.ReadU16(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
                b.WriteU16(c.S1 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6u, c.V0);
                // The loop ends after the first car unless the byte at S3+3 equals 1.
                c.V1 = b.ReadU8(c.S3 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    lhs = c.S2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                    break;
                }
                // When the byte at S3+3 equals 1, the index advances and the loop runs while the
                // sign-extended index is below 2, so this path fills at most two cars.
                lhs = c.S2;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, prev);
            } while (c.V0 != 0u);
        }

        // Second pass: for each filled entry i, from 0 up to the count, the car is registered with
        // the manager and a 20-byte record is written.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // Exits as soon as the sign-extended index is no longer below the count. A count of 0
        // therefore registers nothing.
        while (true) {
            Interrupts.Poll(c, m);
            prev = c.S2;
            c.V1 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 16, c.V1, prev);
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            if (c.V0 == 0u) {
                prev = c.S0;
                c.A0 = c.S0 + 21804u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)21804, c.A0, prev);
                break;
            }
            // Here V0 is i*204 with no +8, so offsets read through it below are 8 higher than the
            // entry-relative ones. Offset +8 is entry[0], +204 is entry[196], and +205 is
            // entry[197].
            prev = c.S0;
            c.A0 = c.S0 + 21804u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)21804, c.A0, prev);
            prev = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.S1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
            // The sign-extended entry[0] goes into the stack word at SP+16, and entry[197] goes
            // into the stack byte at SP+20. Both addresses are passed to the manager calls in A1
            // and A2.
            c.V1 = (uint)(sbyte)b.ReadU8(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, prev);
            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.V0 = b.ReadU8(c.V0 + 205u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.SP;
            c.A2 = c.SP + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, c.A2, prev);
            b.WriteU8(c.SP + 20u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.V0);
            c.RA = 2147648492u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The result in V0 is XORed with 1. A result of exactly 1 skips the counter update;
            // any other value takes the branch that adjusts the halfword at offset 2.
            IsCarAnAddedModel__11tCarManagerR10tCarModelsRc(c, m);
            prev = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, prev);
            if (c.V0 == 0u) {
                prev = c.S0;
                c.A0 = c.S0 + 21804u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)21804, c.A0, prev);
            } else {
                prev = c.S0;
                c.A0 = c.S0 + 21804u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)21804, c.A0, prev);
                c.V0 = (uint)(short)b.ReadU16(c.S1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2u, c.V0);
                c.V1 = b.ReadU16(c.S1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2u, c.V1);
                prev = c.V0;
                // The halfword at offset 2 is raised by 6 only while it is below 13 as a signed
                // value. For example, 12 becomes 18, while 13 stays 13.
                c.V0 = (uint)((int)c.V0 < 13 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)13, c.V0, prev);
                if (c.V0 == 0u) {
                    prev = c.V1;
                    c.V0 = c.V1 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)6, c.V0, prev);
                } else {
                    prev = c.V1;
                    c.V0 = c.V1 + 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)6, c.V0, prev);
                    b.WriteU16(c.S1 + 2u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2u, c.V0);
                    prev = c.S0;
                    c.A0 = c.S0 + 21804u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)21804, c.A0, prev);
                }
            }
            // The same stack addresses are passed again, so AddCarToIngameList works on the two
            // values prepared for this entry.
            prev = c.SP;
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, prev);
            prev = c.SP;
            c.A2 = c.SP + 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)20, c.A2, prev);
            c.RA = 2147648544u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AddCarToIngameList__11tCarManagerR10tCarModelsRc(c, m);
            prev = c.S2;
            c.V1 = c.S2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 16, c.V1, prev);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
            prev = c.V1;
            // The record base is S1 + i*20: i*4 + i = 5i, and 5i*4 = 20i. For i = 1 the record
            // starts at S1+440 once the 420 offset below is added.
            c.A0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 2, c.A0, prev);
            lhs = c.A0;
            rhs = c.V1;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
            prev = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
            // The halfword at offset 0 of the structure grows by 2 for each registered car.
            c.V0 = b.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            lhs = c.S1;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
            b.WriteU16(c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1, c.V0);
            // The two values are reloaded from the stack after the calls, so the record gets
            // whatever the stack slots hold at this point.
            c.A1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
            c.A2 = b.ReadU8(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The record's word at offset 0 (structure offset 420 + 20i) is set to 1. The
            // remaining fields are the stack word at record offset 12, the stack byte at record
            // offset 16, and entry[196] at record offset 17.
            b.WriteU32(c.A0 + 420u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 420u, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            // V0 is 1 here, so this is a shift by 1 that starts the same i*204 computation used
            // above to reach the entry again.
            c.V0 = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)lhs & 31, c.V0, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.S1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, lhs, rhs);
            b.WriteU32(c.A0 + 432u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 432u, c.A1);
            b.WriteU8(c.A0 + 436u, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 436u, c.A2);
            c.V0 = b.ReadU8(c.V0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.S2;
            // The index advances before the last store. That store uses A0, which was computed
            // earlier, so it still writes into the current record.
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, prev);
            b.WriteU8(c.A0 + 437u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 437u, c.V0);
        }

        // Restores RA and S0 to S3 from the frame and releases the 48 bytes. The caller's
        // callee-saved registers are therefore unchanged, and V0 carries no defined result.
        c.RA = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S3 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, prev);
    }
}
