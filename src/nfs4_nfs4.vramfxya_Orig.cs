/*
 * Walks a chain of variable-length records that starts at the pointer in A0, working on the CPU
 * context c and memory m. For each record whose type byte, ignoring bit 3, falls in 34..67, it
 * reads a handler value from a 32-bit table in memory indexed by type. One handler passes the
 * record to shapedepth and uses the result to size a four-halfword block; the others pass the
 * record's own data or first repack its three-byte entries into 16-bit values in one of two stack
 * buffers. Each handled record gets its word at offset 12 rewritten from the caller's coordinate
 * arguments and bit 3 of its type byte set, and then vramimage receives the block at SP+16 in A0
 * and the data pointer in A1. The next record is found from the signed offset in the upper 24 bits
 * of the first word, and a zero offset ends the walk. Each register and memory step is mirrored
 * into PgxpCpu while Pgxp.CpuTracking is on.
 */
namespace Recompiled; using System; using System.Diagnostics; using System.Runtime.CompilerServices; using RecompOne.Runtime; using RecompOne.Runtime.Dispatch; using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Pgxp;
public static partial class nfs4_nfs4 {
    // vramfxya
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void vramfxya_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory. prev holds a register's
        // value from before an update so the tracking calls can see both old and new values.
        PSMemory bus = (PSMemory)m; uint prev;
        uint lhs, rhs, target;
        long product;
        // The 1104-byte frame holds the four-halfword block at SP+16..22, a 512-byte buffer from
        // SP+24, a second buffer from SP+536, the first buffer's address at SP+1060 and the saved
        // registers at SP+1064..1100.
        prev = c.SP;
        c.SP = c.SP - 1104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -1104, c.SP, prev);
        bus.WriteU32(c.SP + 1088u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 1088u, c.S6);
        // SP+1120 is the caller's SP+16, so S6 takes the fifth argument. It is read only after the
        // frame is allocated, hence the larger offset.
        c.S6 = bus.ReadU32(c.SP + 1120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 1120u, c.S6);
        bus.WriteU32(c.SP + 1064u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 1064u, c.S0);
        // The arguments move into saved registers so they survive the calls to shapedepth and
        // vramimage: S0 walks the records, S7 and FP feed the shapedepth case, and S5 and S6 feed
        // the other three cases.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        bus.WriteU32(c.SP + 1092u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 1092u, c.S7);
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        bus.WriteU32(c.SP + 1096u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 1096u, c.FP);
        c.FP = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 6, c.FP);
        bus.WriteU32(c.SP + 1084u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 1084u, c.S5);
        c.S5 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
        bus.WriteU32(c.SP + 1100u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 1100u, c.RA);
        bus.WriteU32(c.SP + 1080u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 1080u, c.S4);
        bus.WriteU32(c.SP + 1076u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 1076u, c.S3);
        bus.WriteU32(c.SP + 1072u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 1072u, c.S2);
        bus.WriteU32(c.SP + 1068u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 1068u, c.S1);
        // A zero record pointer skips the whole walk and goes straight to the register restore.
        if (c.S0 != 0u) {
            // 4294963200 keeps every bit except the low 12, so ANDing with it clears the field
            // that gets the low 12 bits of an argument.
            c.S4 = 4294963200u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S1 = 4026531840u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            prev = c.S1;
            // After the OR, S1 keeps the top 4 and the low 16 bits, clearing bits 16..27 for the
            // second 12-bit field.
            c.S1 = c.S1 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, (ushort)65535, c.S1, prev);
            prev = c.S5;
            // These are computed once for the three non-shapedepth cases: S3 is the low 12 bits of
            // the fourth argument and S2 is the low 12 bits of the fifth argument moved to bits
            // 16..27.
            c.S3 = c.S5 & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 21, (ushort)4095, c.S3, prev);
            prev = c.S6;
            c.V0 = c.S6 & 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 22, (ushort)4095, c.V0, prev);
            prev = c.V0;
            c.S2 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 16, c.S2, prev);
            prev = c.SP;
            // The buffer address is kept at SP+1060 because T0 is not preserved across the calls;
            // the 2148496420 case reloads it from there.
            c.T0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, (short)24, c.T0, prev);
            bus.WriteU32(c.SP + 1060u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 1060u, c.T0);
            // One pass per record, with S0 pointing at the current record.
            do {
                Interrupts.Poll(c, m);
                // The first byte is the record type; the handled cases later set its bit 3, so the
                // mask at the next step keeps a handled record mapped to the same entry.
                c.V0 = bus.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 & 247u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)247, c.V0, prev);
                prev = c.V0;
                // Subtracting 34 and then comparing unsigned against 34 covers both bounds in one
                // test: a type below 34 wraps to a huge value. Example: type 42 becomes 34 after
                // the mask, then 0, the first table entry; type 20 wraps and gets no handler.
                c.V1 = c.V0 - 34u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-34, c.V1, prev);
                prev = c.V1;
                c.V0 = (uint)(c.V1 < 34u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)34, c.V0, prev);
                if (c.V0 == 0u) {
                    // Out-of-range types get no handler; the loaded value is unused and control
                    // falls through to the step to the next record.
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // The table entry address is the base plus 30632 plus four times the adjusted
                    // type; the 32-bit value read there selects the case.
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 + 30632u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)30632, c.V0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    c.V0 = bus.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    target = c.V0;
                    // Handler values are compared against fixed constants instead of being jumped
                    // to; each constant selects one block below.
                    if (target == 2148496288u) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        prev = c.S7;
                        c.V1 = c.S7 & 4095u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 23, (ushort)4095, c.V1, prev);
                        // The word at offset 12 keeps bits 12..15 and 28..31, takes its low 12
                        // bits from the second argument and bits 16..27 from the third. Example:
                        // S7 640 and FP 256 put 640 in the low field and 256 in the upper field.
                        c.V0 = bus.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                        c.A1 = bus.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs);
                        prev = c.FP;
                        c.V1 = c.FP & 4095u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 30, (ushort)4095, c.V1, prev);
                        prev = c.V1;
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        // shapedepth receives the record in A0 and its type byte with bit 3 set in
                        // A1, the same value written back two steps later.
                        prev = c.A1;
                        c.A1 = c.A1 | 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)8, c.A1, prev);
                        bus.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        bus.WriteU8(c.S0, (byte)c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.A1);
                        // The first two block fields are the low halves of the second and third
                        // arguments.
                        bus.WriteU16(c.SP + 16u, (ushort)c.S7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(23, c.SP + 16u, c.S7);
                        bus.WriteU16(c.SP + 18u, (ushort)c.FP);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(30, c.SP + 18u, c.FP);
                        // RA is set to a fixed value before each call, as a call instruction would
                        // set it, so the callee sees that return address.
                        c.RA = 2148496352u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        shapedepth(c, m);
                        // shapedepth's result in V0 is multiplied by the signed halfword at offset
                        // 4; only the low 32 bits from LO are used afterwards.
                        c.V1 = (uint)(short)bus.ReadU16(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4u, c.V1);
                        lhs = c.V1;
                        rhs = c.V0;
                        product = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        prev = c.V1;
                        // These steps compute (p+15)/16 with division truncating toward zero: a
                        // non-negative sum is shifted as is, and a negative one gets another 15
                        // before the arithmetic shift. Example: p 40 gives 55>>4 = 3; p -40 gives
                        // -25, so -10>>4 = -1.
                        c.V0 = c.V1 + 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)15, c.V0, prev);
                        if ((int)c.V0 >= 0) {
                            prev = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                        } else {
                            prev = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                            prev = c.V1;
                            c.V0 = c.V1 + 30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)30, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, prev);
                        // The rounded size becomes the third block field.
                        bus.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        // The halfword at offset 6 becomes the fourth field, and A1 points past
                        // the record's 16-byte header at its data.
                        c.V0 = bus.ReadU16(c.S0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
                        prev = c.S0;
                        c.A1 = c.S0 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, prev);
                        bus.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    } else if (target == 2148496408u || target == 2148496420u || target == 2148496528u) {
                        // This case passes the record's data in place, with no conversion.
                        if (target == 2148496408u) {
                            prev = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                            prev = c.S0;
                            c.A1 = c.S0 + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16, c.A1, prev);
                        } else if (target == 2148496420u) {
                            // The entry count comes from the signed halfword at offset 4; zero or
                            // a negative count writes nothing, but the buffer is still passed on.
                            c.V0 = (uint)(short)bus.ReadU16(c.S0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                            c.A2 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            if ((int)c.V0 > 0) {
                                // A3 is reloaded with the first buffer's address, SP+24, stored
                                // before the walk.
                                c.A3 = bus.ReadU32(c.SP + 1060u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 1060u, c.A3);
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                // Each pass reads three bytes, advances the source by 3 and writes
                                // one halfword. The count is re-read from memory on each pass and
                                // the loop stops once the index reaches it.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = bus.ReadU8(c.A1 + 18u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = bus.ReadU8(c.A1 + 17u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A0 = bus.ReadU8(c.A1 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    prev = c.A1;
                                    c.A1 = c.A1 + 3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)3, c.A1, prev);
                                    prev = c.A2;
                                    c.A2 = c.A2 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
                                    // Each byte is halved, and the bytes from offsets 18, 17 and
                                    // 16 are placed at bits 10, 5 and 0 and ORed. Example: bytes
                                    // 20, 40, 60 give 10 | 20<<5 | 30<<10 = 31370.
                                    prev = c.V0;
                                    c.V0 = c.V0 >> 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                                    prev = c.V1;
                                    c.V1 = c.V1 >> 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, prev);
                                    prev = c.A0;
                                    c.A0 = c.A0 >> 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 1, c.A0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, prev);
                                    prev = c.V1;
                                    c.V1 = c.V1 << 5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                    lhs = c.A0;
                                    rhs = c.V0;
                                    c.A0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                                    bus.WriteU16(c.A3, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A3, c.A0);
                                    c.V0 = (uint)(short)bus.ReadU16(c.S0 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                                    lhs = c.A2;
                                    rhs = c.V0;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, lhs, rhs);
                                    if (c.V0 == 0u) break;
                                    prev = c.A3;
                                    c.A3 = c.A3 + 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)2, c.A3, prev);
                                }
                                // This extra step of the write pointer happens after the last
                                // write and is not used again.
                                prev = c.A3;
                                c.A3 = c.A3 + 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)2, c.A3, prev);
                            }
                            // The packed buffer at SP+24 becomes the data pointer for vramimage.
                            prev = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                            prev = c.SP;
                            c.A1 = c.SP + 24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, prev);
                        } else {
                            // Same repacking as the previous case but with each byte shifted right
                            // by 3, giving three 5-bit fields in the second buffer at SP+536.
                            // Example: bytes 255, 128, 0 at offsets 16, 17, 18 give 31 | 16<<5 =
                            // 543.
                            c.V0 = (uint)(short)bus.ReadU16(c.S0 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                            c.A2 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            if ((int)c.V0 > 0) {
                                prev = c.SP;
                                c.A3 = c.SP + 536u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)536, c.A3, prev);
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = bus.ReadU8(c.A1 + 18u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = bus.ReadU8(c.A1 + 17u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A0 = bus.ReadU8(c.A1 + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    prev = c.A1;
                                    c.A1 = c.A1 + 3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)3, c.A1, prev);
                                    prev = c.A2;
                                    c.A2 = c.A2 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 >> 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prev);
                                    prev = c.V1;
                                    c.V1 = c.V1 >> 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, prev);
                                    prev = c.A0;
                                    c.A0 = c.A0 >> 3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 3, c.A0, prev);
                                    prev = c.V0;
                                    c.V0 = c.V0 << 10;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, prev);
                                    prev = c.V1;
                                    c.V1 = c.V1 << 5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                                    lhs = c.V0;
                                    rhs = c.V1;
                                    c.V0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                                    lhs = c.A0;
                                    rhs = c.V0;
                                    c.A0 = lhs | rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
                                    bus.WriteU16(c.A3, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A3, c.A0);
                                    c.V0 = (uint)(short)bus.ReadU16(c.S0 + 4u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                                    lhs = c.A2;
                                    rhs = c.V0;
                                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, lhs, rhs);
                                    if (c.V0 == 0u) break;
                                    prev = c.A3;
                                    c.A3 = c.A3 + 2u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)2, c.A3, prev);
                                }
                                prev = c.A3;
                                c.A3 = c.A3 + 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)2, c.A3, prev);
                            }
                            // The second buffer becomes the data pointer.
                            prev = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                            prev = c.SP;
                            c.A1 = c.SP + 536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)536, c.A1, prev);
                        }
                        // The shared tail rewrites the word at offset 12 with the same masks as
                        // the shapedepth case, taking the low field from S3 and bits 16..27 from
                        // S2.
                        c.V0 = bus.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                        c.V1 = bus.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S3;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S2;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, lhs, rhs);
                        // Bit 3 of the type byte is set and the byte written back.
                        prev = c.V1;
                        c.V1 = c.V1 | 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)8, c.V1, prev);
                        bus.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        bus.WriteU8(c.S0, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V1);
                        // The block becomes the fourth and fifth arguments' low halves, the entry
                        // count from offset 4 and a fixed 1.
                        bus.WriteU16(c.SP + 16u, (ushort)c.S5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 16u, c.S5);
                        bus.WriteU16(c.SP + 18u, (ushort)c.S6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 18u, c.S6);
                        // ReadU16 does not sign-extend here, but only the low 16 bits are stored,
                        // so the field matches the signed count read earlier.
                        c.V1 = bus.ReadU16(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 4u, c.V1);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        bus.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        bus.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    } else if (target != 2148496700u) {
                        // Control leaves at once after the dispatcher call, skipping the register
                        // restore and frame release at the end.
                        Dispatcher.Call(c, m, c.V0); return;
                    }
                    // Every matched case except 2148496700 ends here, with A0 at the block and A1
                    // at the data.
                    if (target != 2148496700u) {
                        c.RA = 2148496700u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        vramimage(c, m);
                    }
                }
                // The first word holds the type in its low byte and a signed byte offset to the
                // next record in the upper 24 bits. Example: 5154 is 20*256+34, so type 34 and the
                // next record at S0+20.
                c.V1 = bus.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = 4294967040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, lhs, rhs);
                // Upper bits all zero mean no next record; A0 becomes 0 and the loop ends.
                if (c.V0 == 0u) {
                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    prev = c.V1;
                    // The arithmetic shift keeps the offset's sign, so a record can link
                    // backwards.
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, lhs, rhs);
                }
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            } while (c.S0 != 0u);
        }
        // The saved registers come back from the same slots they were stored in, and SP returns to
        // its entry value.
        c.RA = bus.ReadU32(c.SP + 1100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 1100u, c.RA);
        c.FP = bus.ReadU32(c.SP + 1096u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 1096u, c.FP);
        c.S7 = bus.ReadU32(c.SP + 1092u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 1092u, c.S7);
        c.S6 = bus.ReadU32(c.SP + 1088u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 1088u, c.S6);
        c.S5 = bus.ReadU32(c.SP + 1084u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 1084u, c.S5);
        c.S4 = bus.ReadU32(c.SP + 1080u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 1080u, c.S4);
        c.S3 = bus.ReadU32(c.SP + 1076u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 1076u, c.S3);
        c.S2 = bus.ReadU32(c.SP + 1072u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 1072u, c.S2);
        c.S1 = bus.ReadU32(c.SP + 1068u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 1068u, c.S1);
        c.S0 = bus.ReadU32(c.SP + 1064u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 1064u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 1104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)1104, c.SP, prev);
    }
}
