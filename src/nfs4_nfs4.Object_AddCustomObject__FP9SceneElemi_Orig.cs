/*
 * Adds one scene element, whose address arrives in A0 with a flag in A1, to game tables chosen by
 * the element's type word at offset 0. It works only through the CpuContext registers and
 * PSMemory, following MIPS calling conventions. Type 1 searches a global pointer array for a
 * matching entry and stores the element's address into an object reached through a second table.
 * Type 2 appends a 16-byte record to the list whose header address is at GP+3440. Type 0 appends a
 * record sized 36 to the list at GP+3432: it resolves a definition ID, turns the element's matrix
 * into a quaternion and, when the flag is nonzero, also adds a sim object. Each register or memory
 * step is mirrored to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_AddCustomObject__FP9SceneElemi_Orig(CpuContext c, IMemory m) {
            // The cast requires the IMemory to be a PSMemory; any other implementation throws
            // InvalidCastException here.
            var b = (PSMemory)m;
            uint prev, lhs, rhs;
            prev = c.SP;
            // The 40-byte frame holds four saved registers at SP+24..39, and SP+16..23 takes the
            // quaternion written by Quatern_MatToQuat on the type 0 path.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, prev);
            b.WriteU32(c.SP + 28u, (uint)(int)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // S1 keeps the element address for the whole method, because A0 is reused as the
            // argument for every callee.
            c.S1 = (uint)(int)(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 32u, (uint)(int)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            b.WriteU32(c.SP + 36u, (uint)(int)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 24u, (uint)(int)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The signed type word picks the path. 1 searches and links, 2 appends a short record,
            // 0 appends a full record, values above 2 do nothing, and negative values leave V0 =
            // -1.
            c.V1 = b.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
            c.V0 = (uint)(int)(1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                // The flag is copied to S2 as on the other path, but nothing in this branch reads
                // it.
                c.S2 = (uint)(int)(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // A nonzero word at element+68 ends the type 1 path at once, with A0 = 0 and no
                // table touched.
                c.V0 = b.ReadU32(c.S1 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68u, c.V0);
                if (c.V0 != 0u) {
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                } else {
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // This global word is the number of pointers in the array searched below; a
                    // count of zero skips the search.
                    c.V1 = b.ReadU32(c.V1 - 9476);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9476, c.V1);
                    if (c.V1 == 0u) {
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                    } else {
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, lhs, rhs);
                        // A count that is nonzero but not greater than zero (negative) also skips
                        // the search, leaving only V0 set.
                        if (c.V0 == 0u) {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // Loop state: A2 is the count bound, A1 the index starting at 0, and
                            // A0 walks the pointer array at base+3412 one word at a time.
                            c.A2 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                            prev = c.V0;
                            c.A0 = c.V0 + 3412u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3412, c.A0, prev);
                            bool found = false;
                            while (true) {
                                // Each pass polls interrupts before it reads memory.
                                Interrupts.Poll(c, m);
                                c.V1 = b.ReadU32(c.A0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                c.V0 = b.ReadU32(c.V1 + 608);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                                prev = c.V0;
                                // Entries whose word at offset 608 has bit 0x400 set are skipped
                                // without a compare.
                                c.V0 = c.V0 & 1024u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, prev);
                                if (c.V0 == 0u) {
                                    // The halfword at entry+2236 is sign-extended and then
                                    // compared with all 32 bits of the element's word at offset
                                    // 84. For example, 0xFFFF matches only 0xFFFFFFFF.
                                    c.V1 = (uint)((int)(int)(short)b.ReadU16(c.V1 + 2236));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 2236, c.V1);
                                    c.V0 = b.ReadU32(c.S1 + 84u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 84u, c.V0);
                                    if (c.V1 == c.V0) {
                                        found = true;
                                        break;
                                    }
                                }
                                prev = c.A1;
                                // The loop ends after the index reaches the count. With a count of
                                // 3 and no match, A1 leaves the loop as 3.
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                                lhs = c.A1;
                                rhs = c.A2;
                                c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, lhs, rhs);
                                if (c.V0 == 0u) break;
                                prev = c.A0;
                                c.A0 = c.A0 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
                            }
                            if (!found) {
                                prev = c.A0;
                                c.A0 = c.A0 + 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, prev);
                            }
                            // The count is read again. A1 < count holds only when the loop stopped
                            // early on a match, as long as the count did not change while polling,
                            // because a miss leaves A1 equal to the count.
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32(c.V0 - 9476);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9476, c.V0);
                            lhs = c.A1;
                            rhs = c.V0;
                            c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                            if (c.V0 == 0u) {
                                c.V1 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            } else {
                                c.V1 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                prev = c.V1;
                                c.V1 = c.V1 + 3412u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3412, c.V1, prev);
                                prev = c.A1;
                                // The matched entry is read again as base+3412 + index*4. For
                                // example, index 2 gives base+3420.
                                c.V0 = c.A1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                c.A0 = b.ReadU32(c.V0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                                c.V1 = 2148597760u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                // The entry's word at offset 596 indexes a second pointer table at
                                // base-9836 with 4-byte stride. For example, a value of 5 reads
                                // base-9816.
                                c.V0 = b.ReadU32(c.A0 + 596);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 596, c.V0);
                                prev = c.V1;
                                c.V1 = c.V1 - 9836;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -9836, c.V1, prev);
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                c.V0 = b.ReadU32(c.V0 + 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                // The element's own address is stored at offset 32 of the object
                                // taken from that second table.
                                b.WriteU32(c.V0 + 32u, (uint)(int)(c.S1));
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 32u, c.S1);
                            }
                        }
                    }
                }
            } else {
                // The flag moves to S2 because A1 is overwritten by list pointers and callee
                // arguments before the flag is tested near the end.
                c.S2 = (uint)(int)(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
                prev = c.V1;
                // Signed compare: types 2 and up go one way; 0, 1 and negatives go the other, and
                // type 1 was already handled above.
                c.V0 = ((int)(c.V1) < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
                if (c.V0 == 0u) {
                    c.V0 = (uint)(int)(2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        // The header at GP+3440 keeps its count at word 0, with 16-byte records
                        // following from +4. The new record goes at header+4 + count*16; for
                        // example, a count of 3 gives header+52.
                        c.A1 = b.ReadU32(c.GP + 3440);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 3440, c.A1);
                        c.A0 = b.ReadU32(c.S1 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16u, c.A0);
                        c.V1 = b.ReadU32(c.A1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        prev = c.A1;
                        c.V0 = c.A1 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 4, c.V0, prev);
                        prev = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        // Element words 16, 20 and 24 are copied to record offsets 0, 4 and 8.
                        b.WriteU32(c.V0 + 0u, (uint)(int)(c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                        c.V1 = b.ReadU32(c.S1 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20u, c.V1);
                        b.WriteU32(c.V0 + 4u, (uint)(int)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
                        c.V1 = b.ReadU32(c.S1 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24u, c.V1);
                        b.WriteU32(c.V0 + 8u, (uint)(int)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
                        // The halfword at element+68 goes to record+12, and record+14 is zeroed.
                        c.V1 = b.ReadU16(c.S1 + 68u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 68u, c.V1);
                        b.WriteU16(c.V0 + 14u, (ushort)(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 14u, 0u);
                        b.WriteU16(c.V0 + 12u, (ushort)(uint)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 12u, c.V1);
                        // The count grows only after the record is filled, so each call writes the
                        // slot one past the previous one.
                        c.V0 = b.ReadU32(c.A1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        b.WriteU32(c.A1 + 0u, (uint)(int)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    }
                } else {
                    c.V0 = (uint)(int)(2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Only type 0 continues; other values below 2 (negatives) go to the else
                    // branch and set V0 = -1.
                    if (c.V1 == 0u) {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The list at GP+3432 also keeps its count at word 0, with records
                        // starting at +4.
                        c.A0 = b.ReadU32(c.GP + 3432);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3432, c.A0);
                        c.V1 = b.ReadU32(c.A0 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        prev = c.V1;
                        c.V1 = c.V1 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                        // An empty list (count - 1 == -1) puts the first record directly at
                        // header+4.
                        if (c.V1 == c.V0) {
                            prev = c.A0;
                            c.S0 = c.A0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, 4, c.S0, prev);
                        } else {
                            prev = c.A0;
                            c.S0 = c.A0 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, 4, c.S0, prev);
                            // The stride is the signed halfword at header+4, the size field of the
                            // first record. The loop adds it count-1 times and the step after the
                            // loop adds it once more, so S0 = header+4 + count*stride. For
                            // example, count 2 and stride 36 give header+76.
                            c.V0 = (uint)((int)(int)(short)b.ReadU16(c.A0 + 4u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                            c.A0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            while (true) {
                                Interrupts.Poll(c, m);
                                prev = c.V1;
                                c.V1 = c.V1 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, prev);
                                if (c.V1 == c.A0) break;
                                lhs = c.S0;
                                rhs = c.V0;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                            }
                            lhs = c.S0;
                            rhs = c.V0;
                            c.S0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                        }
                        // Every record written here stores 36 in its first halfword, which is the
                        // stride that later calls read from the first record.
                        c.V0 = 36u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU16(c.S0 + 0u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                        c.V0 = b.ReadU32(c.S1 + 76u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
                        prev = c.V0;
                        // Byte 2 becomes 5 when the element's word 76 is below 9 (signed),
                        // otherwise 2. In the else branch, the 5 is overwritten by 2.
                        c.V0 = ((int)(c.V0) < 9) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 9, c.V0, prev);
                        if (c.V0 != 0u) {
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 5u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // Bytes 2, 4 and 5 of the record are single-byte stores, so PGXP only
                        // invalidates them instead of tracking values.
                        b.WriteU8(c.S0 + 2u, (byte)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU8(c.S0 + 4u, (byte)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);
                        b.WriteU8(c.S0 + 5u, (byte)(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
                        c.V0 = b.ReadU32(c.S1 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16u, c.V0);
                        // Element words 16, 20 and 24 become record words 8, 12 and 16; record
                        // byte 3 is cleared between these steps.
                        b.WriteU32(c.S0 + 8u, (uint)(int)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                        c.V0 = b.ReadU32(c.S1 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20u, c.V0);
                        b.WriteU32(c.S0 + 12u, (uint)(int)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        c.V0 = b.ReadU32(c.S1 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24u, c.V0);
                        b.WriteU8(c.S0 + 3u, (byte)(uint)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                        c.V1 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // This global holds a pointer to a limit word that is read below to bound
                        // the index in record+6.
                        c.V1 = b.ReadU32(c.V1 - 6240);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6240, c.V1);
                        b.WriteU32(c.S0 + 16u, (uint)(int)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                        c.V0 = b.ReadU16(c.S1 + 72u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 72u, c.V0);
                        // Record+6 takes the halfword at element+72. That value, sign-extended, is
                        // then checked against the limit and reset to 0 unless it is below the
                        // limit. For example, with limit 10, the value 12 becomes 0 and the value
                        // -1 is kept.
                        b.WriteU16(c.S0 + 6u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                        c.V1 = b.ReadU32(c.V1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                        prev = c.V0;
                        c.V0 = (uint)((int)(int)(c.V0) >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = ((int)(lhs) < (int)(rhs)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                        if (c.V0 == 0u) {
                            b.WriteU16(c.S0 + 6u, (ushort)(uint)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 6u, 0u);
                        }
                        c.V0 = b.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8u, c.V0);
                        // Definition lookup runs only when element words 8 and 12 are both
                        // nonzero. On every path out of this block, A0 ends as element+32 for the
                        // quaternion call.
                        if (c.V0 == 0u) {
                            prev = c.S1;
                            c.A0 = c.S1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 32, c.A0, prev);
                        } else {
                            prev = c.S1;
                            c.A0 = c.S1 + 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 32, c.A0, prev);
                            c.V0 = b.ReadU32(c.S1 + 12u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12u, c.V0);
                            if (c.V0 != 0u) {
                                // GetObjDefID takes the checked index from record+6, and its V0
                                // result is compared with the element's word 76.
                                c.A0 = (uint)((int)(int)(short)b.ReadU16(c.S0 + 6u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 6u, c.A0);
                                c.RA = 2148165296u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Object_GetObjDefID__Fi(c, m);
                                c.A0 = b.ReadU32(c.S1 + 76u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 76u, c.A0);
                                if (c.V0 != c.A0) {
                                    c.RA = 2148165320u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // On a mismatch, FindDefWithThisID is called with word 76; the
                                    // result of this first call is not used. A0 is reloaded before
                                    // each call because a callee may change the argument
                                    // registers.
                                    Object_FindDefWithThisID__Fi(c, m);
                                    c.A0 = b.ReadU32(c.S1 + 76u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 76u, c.A0);
                                    c.RA = 2148165332u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Object_FindDefWithThisID__Fi(c, m);
                                    c.V1 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // A result of -1 from the second lookup means no definition
                                    // was found. Otherwise the result becomes the record's index
                                    // at +6 and the element's word 72, and one more lookup with
                                    // word 76 runs, whose result is ignored.
                                    if (c.V1 != c.V0) {
                                        b.WriteU16(c.S0 + 6u, (ushort)(uint)(c.V1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 6u, c.V1);
                                        c.A0 = b.ReadU32(c.S1 + 76u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 76u, c.A0);
                                        b.WriteU32(c.S1 + 72u, (uint)(int)(c.V1));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 72u, c.V1);
                                        c.RA = 2148165364u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Object_FindDefWithThisID__Fi(c, m);
                                        prev = c.S1;
                                        c.A0 = c.S1 + 32u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 32, c.A0, prev);
                                    } else {
                                        // When the lookup fails, the ID is recomputed from the
                                        // index at record+6 and written back to element+76, so the
                                        // element's ID follows the index already stored.
                                        c.A0 = (uint)((int)(int)(short)b.ReadU16(c.S0 + 6u));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 6u, c.A0);
                                        c.RA = 2148165384u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Object_GetObjDefID__Fi(c, m);
                                        b.WriteU32(c.S1 + 76u, (uint)(int)(c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 76u, c.V0);
                                        prev = c.S1;
                                        c.A0 = c.S1 + 32u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 32, c.A0, prev);
                                    }
                                } else {
                                    prev = c.S1;
                                    c.A0 = c.S1 + 32u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 32, c.A0, prev);
                                }
                            }
                        }
                        prev = c.SP;
                        // Quatern_MatToQuat reads the matrix at element+32 (A0) and writes four
                        // halfwords to the frame scratch area at SP+16..23.
                        c.A1 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, prev);
                        c.RA = 2148165400u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Quatern_MatToQuat__FP10matrixtdefP5tQuat(c, m);
                        // The four halfwords move into record+20..27 in the same order (SP+16 to
                        // +20, +18 to +22, +20 to +24, +22 to +26). The one for +24 is held in V1
                        // until after the next stores.
                        c.V0 = b.ReadU16(c.SP + 22u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 22u, c.V0);
                        b.WriteU16(c.S0 + 26u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26u, c.V0);
                        c.V0 = b.ReadU16(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16u, c.V0);
                        b.WriteU16(c.S0 + 20u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                        c.V0 = b.ReadU16(c.SP + 18u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18u, c.V0);
                        b.WriteU16(c.S0 + 22u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                        c.V1 = b.ReadU16(c.SP + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 20u, c.V1);
                        // Record halfwords 28, 30 and 32 are each set to 256.
                        c.V0 = 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU16(c.S0 + 28u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 28u, c.V0);
                        b.WriteU16(c.S0 + 30u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 30u, c.V0);
                        b.WriteU16(c.S0 + 32u, (ushort)(uint)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
                        // A zero flag leaves record bytes 34 and 35 cleared, and no sim object is
                        // added.
                        if (c.S2 == 0u) {
                            b.WriteU16(c.S0 + 24u, (ushort)(uint)(c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 24u, c.V1);
                            b.WriteU8(c.S0 + 34u, (byte)(uint)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 34u, 0u);
                            b.WriteU8(c.S0 + 35u, (byte)(uint)(0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 35u, 0u);
                        } else {
                            b.WriteU16(c.S0 + 24u, (ushort)(uint)(c.V1));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 24u, c.V1);
                            // A nonzero flag calls Object_AddCustomSimObject__FP9SceneElemii with
                            // the element and the current count, not yet incremented, in both A1
                            // and A2. It stores the low byte of the result at +34 and the byte at
                            // element+76 at +35.
                            c.V0 = b.ReadU32(c.GP + 3432);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3432, c.V0);
                            c.A1 = b.ReadU32(c.V0 + 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A2 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                            c.RA = 2148165488u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Object_AddCustomSimObject__FP9SceneElemii(c, m);
                            b.WriteU8(c.S0 + 34u, (byte)(uint)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 34u, c.V0);
                            c.V0 = b.ReadU8(c.S1 + 76u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            b.WriteU8(c.S0 + 35u, (byte)(uint)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 35u, c.V0);
                        }
                        // The count is increased only after the record is complete, so the new
                        // record's index is the old count.
                        c.V1 = b.ReadU32(c.GP + 3432);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3432, c.V1);
                        c.V0 = b.ReadU32(c.V1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        b.WriteU32(c.V1 + 0u, (uint)(int)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    } else {
                        // Negative types change nothing in memory; V0 is left as -1.
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // Registers are reloaded from the same slots they were saved to, then the 40-byte
            // frame is released.
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S2 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
    }
}
