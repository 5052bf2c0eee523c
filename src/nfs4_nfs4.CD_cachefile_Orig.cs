/*
 * Keeps a cached copy of one list of disc records and rebuilds it only when a different key is
 * requested. The key arrives in A0 and is compared with the key last stored at 0x80137F58; on a
 * match the function returns 1 in V0 without doing any other work. On a miss, func_800F9984 fills
 * the 2048-byte buffer at 0x801477B8. Each record in that buffer is then turned into a 24-byte
 * entry in the table at 0x80145BB8, which holds up to 64 entries. The new key is stored only after
 * a successful fill, and a failed fill returns 0xFFFFFFFF. Most register and memory steps are
 * followed by a PgxpCpu call that mirrors them whenever Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CD_cachefile_Orig(CpuContext c, IMemory M)
        {
            // The memory object is used as a PSMemory for the whole body, including the unaligned
            // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight helpers.
            PSMemory m = M as PSMemory;
            c.V0 = 0x80130000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 now holds the key of the list currently in the table. It is compared with the
            // requested key once every register has been saved.
            c.V0 = m.ReadU32(c.V0 + 0x7F58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F58u, c.V0);
            uint old_sp = c.SP;
            // The 64-byte frame holds the saved registers at 0x20 to 0x3C, a 4-byte scratch word
            // at 0x18, and two outgoing stack arguments at 0x10 and 0x14 for the message call
            // inside the loop.
            c.SP = c.SP - 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x40u)), c.SP, old_sp);
            m.WriteU32(c.SP + 0x38u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22,0x38u + c.SP,c.S6);
            // S6 keeps the requested key across every call below. It is written to 0x80137F58 only
            // on the success path.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            m.WriteU32(c.SP + 0x3Cu, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,0x3Cu + c.SP,c.RA);
            m.WriteU32(c.SP + 0x34u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21,0x34u + c.SP,c.S5);
            m.WriteU32(c.SP + 0x30u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20,0x30u + c.SP,c.S4);
            m.WriteU32(c.SP + 0x2Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19,0x2Cu + c.SP,c.S3);
            m.WriteU32(c.SP + 0x28u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18,0x28u + c.SP,c.S2);
            m.WriteU32(c.SP + 0x24u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17,0x24u + c.SP,c.S1);
            // A hit returns 1 straight away. S0 is saved on both sides of this branch, so the
            // epilogue can restore it on either path.
            if(c.S6 == c.V0) {
                m.WriteU32(c.SP + 0x20u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x20u + c.SP,c.S0);
                c.V0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                m.WriteU32(c.SP + 0x20u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x20u + c.SP,c.S0);
                // A0 = 1 becomes the first argument to func_800F9984. The shifts and adds that
                // follow compute 44 times the key: (((k*2 + k) << 2) - k) << 2. For k = 3 this
                // gives 6, then 9, then 36, then 33, then 132, which is 0x84.
                c.A0 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint temp_s6 = c.S6;
                c.V0 = c.S6 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 1, c.V0, temp_s6);
                uint temp_v0 = c.V0;
                uint temp_s6_2 = c.S6;
                c.V0 = temp_v0 + temp_s6_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, temp_v0, temp_s6_2);
                uint temp_v0_2 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_2);
                uint temp_v0_3 = c.V0;
                uint temp_s6_3 = c.S6;
                c.V0 = temp_v0_3 - temp_s6_3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, temp_v0_3, temp_s6_3);
                uint temp_v0_4 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_4);
                c.A1 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint temp_a1 = c.A1;
                uint temp_v0_5 = c.V0;
                c.A1 = temp_a1 + temp_v0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, temp_a1, temp_v0_5);
                // Reads one word from a table with a 44-byte stride at 0x80146194, indexed by the
                // key. For k = 3 the word comes from 0x80146218. It is passed to func_800F9984 in
                // A1.
                c.A1 = m.ReadU32(c.A1 + 0x6194u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 0x6194u, c.A1);
                c.S0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                uint temp_s0 = c.S0;
                // S0 = 0x801477B8 is the start of the buffer that func_800F9984 fills; A2 passes
                // the same address. S0 later serves as the cursor that walks through the records.
                c.S0 = c.S0 + 0x77B8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(0x77B8u)), c.S0, temp_s0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 0x800FA0ACu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800F9984(c, M);
                c.V1 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // Only a return value of exactly 1 counts as success. Any other value takes the
                // failure path, which returns 0xFFFFFFFF and leaves the stored key as it was.
                if(c.V0 != c.V1) {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 0x8013D240 is compared as a signed value. Here, any value above
                    // 0 makes the function call func_801053A8 with the address 0x80057ABC before
                    // it fails.
                    c.V0 = m.ReadU32(c.V0 - 0x2DC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2DC0u, c.V0);
                    if((int)c.V0 <= 0) {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0xFFFFFFFFu);
                    } else {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0xFFFFFFFFu);
                        c.A0 = 0x80050000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint temp_a0 = c.A0;
                        c.A0 = c.A0 + 0x7ABCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x7ABCu)), c.A0, temp_a0);
                        c.RA = 0x800FA0D8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801053A8(c, M);
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0xFFFFFFFFu);
                    }
                } else {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = m.ReadU32(c.V0 - 0x2DC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2DC0u, c.V0);
                    uint temp_v0_6 = c.V0;
                    // On success, func_801053A8 is called with 0x80057ADC only when the signed
                    // word at 0x8013D240 is 2 or more.
                    c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,2,c.V0,temp_v0_6);
                    if(c.V0 != 0) {
                        uint temp_s0_2 = c.S0;
                        // V0 = S0 + 0x800 marks the end of the 2048-byte buffer. The unsigned test
                        // below is true unless the addition wraps, so in practice the loop always
                        // runs.
                        c.V0 = c.S0 + 0x800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(0x800u)), c.V0, temp_s0_2);
                    } else {
                        uint temp_s0_3 = c.S0;
                        c.V0 = c.S0 + 0x800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(0x800u)), c.V0, temp_s0_3);
                        c.A0 = 0x80050000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint temp_a0_2 = c.A0;
                        c.A0 = c.A0 + 0x7ADCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x7ADCu)), c.A0, temp_a0_2);
                        c.RA = 0x800FA104u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801053A8(c, M);
                        uint temp_s0_4 = c.S0;
                        c.V0 = c.S0 + 0x800u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)(0x800u)), c.V0, temp_s0_4);
                    }
                    uint temp_s0_5 = c.S0;
                    uint temp_v0_7 = c.V0;
                    c.V0 = (temp_s0_5 < temp_v0_7) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, temp_s0_5, temp_v0_7);
                    if(c.V0 == 0) {
                        // When the buffer range is empty, the entry count S2 stays 0, and the code
                        // below still stores the key and clears the name of entry 0.
                        c.S2 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    } else {
                        c.S2 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        // S5 is the table base at 0x80145BB8. S3 points at the name field (+8) of
                        // the current entry, S1 is the byte offset of that entry, and S4 points at
                        // its first field. All three advance by 24 on each pass.
                        c.S5 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                        uint temp_s5 = c.S5;
                        c.S5 = c.S5 + 0x5BB8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)(0x5BB8u)), c.S5, temp_s5);
                        uint temp_s5_2 = c.S5;
                        c.S3 = c.S5 + 0x8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 21, unchecked((short)(0x8u)), c.S3, temp_s5_2);
                        c.S1 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.S4 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 21, c.S4);
                        do {
                            // Interrupts are polled once per record, so a long buffer does not
                            // hold up pending interrupt handling.
                            RecompOne.Runtime.Interrupts.Poll(c, M);
                            // The first byte of each record is its total length. A zero byte ends
                            // the list, which also keeps the loop from stepping through padding
                            // with a zero stride.
                            c.V0 = m.ReadU8(c.S0 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if(c.V0 == 0x0u) break;
                            // The left and right unaligned reads combine bytes 2 to 5 of the
                            // record into one little-endian word, wherever the record starts. This
                            // matches the extent field of an ISO 9660 directory record.
                            c.V0 = m.ReadWordLeft(c.V0, c.S0 + 0x5u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V0 = m.ReadWordRight(c.V0, c.S0 + 0x2u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // The word is sent through the stack scratch slot at 0x18 and reloaded
                            // as an aligned word into A0, where CdIntToPos expects it.
                            m.WriteWordLeft(c.SP + 0x1Bu, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1Bu, c.V0);
                            m.WriteWordRight(c.SP + 0x18u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18u, c.V0);
                            c.A0 = m.ReadU32(c.SP + 0x18u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x18u + c.SP,c.A0);
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            c.RA = 0x800FA158u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // CdIntToPos turns the integer in A0 into a position and writes it at
                            // S4, which is the first field of the current entry.
                            CdIntToPos(c, M);
                            uint temp_s5_3 = c.S5;
                            // V0 = S5 + 4 + S1 is the size field of the current entry. Bytes 10 to
                            // 13 of the record are copied there, again with an unaligned pair,
                            // because the record may start at any byte.
                            c.V0 = c.S5 + 0x4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, unchecked((short)(0x4u)), c.V0, temp_s5_3);
                            uint temp_s1 = c.S1;
                            uint temp_v0_8 = c.V0;
                            c.V0 = temp_s1 + temp_v0_8;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, temp_s1, temp_v0_8);
                            c.V1 = m.ReadWordLeft(c.V1, c.S0 + 0xDu);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V1 = m.ReadWordRight(c.V1, c.S0 + 0xAu);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            m.WriteWordLeft(c.V0 + 0x3u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x3u, c.V1);
                            m.WriteWordRight(c.V0 + 0x0u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x0u, c.V1);
                            // The name field depends on the entry index. Entries 0 and 1 get fixed
                            // bytes from 0x80057AF8 and 0x80057AFC instead of the record's own
                            // name. Entries from 2 up copy the name out of the record.
                            if(c.S2 != 0x0u) {
                                c.V0 = 0x1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if(c.S2 == c.V0) {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                    c.V0 = 0x80050000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 0x7AFCu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x7AFCu, c.V0);
                                    c.V1 = 0x80050000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V1 = (uint)(sbyte)m.ReadU8(c.V1 + 0x7AFEu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    // Entry 1's name field sits at S5 + 0x20, which is 24 + 8. Two
                                    // bytes from 0x80057AFC and one byte from 0x80057AFE are
                                    // written there.
                                    m.WriteU16(c.S5 + 0x20u, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2,0x20u + c.S5,c.V0);
                                    m.WriteU8(c.S5 + 0x22u, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 0x22u, c.V1);
                                } else {
                                    c.A0 = c.S3;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                    // Byte 32 of the record is the name length, and the name
                                    // starts at byte 33. func_800EB420 gets the destination S3,
                                    // the source, and the length, in that order.
                                    c.A2 = m.ReadU8(c.S0 + 0x20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                    uint temp_s0_6 = c.S0;
                                    c.A1 = c.S0 + 0x21u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)(0x21u)), c.A1, temp_s0_6);
                                    c.RA = 0x800FA1C4u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_800EB420(c, M);
                                    c.V0 = m.ReadU8(c.S0 + 0x20u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint temp_s3 = c.S3;
                                    uint temp_v0_9 = c.V0;
                                    c.V0 = temp_s3 + temp_v0_9;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, temp_s3, temp_v0_9);
                                    // A zero byte is written right after the copied name, so each
                                    // name ends in NUL no matter what bytes the record holds. A
                                    // record length of 16 or more would reach past the 16 bytes
                                    // left in the 24-byte entry.
                                    m.WriteU8(c.V0 + 0x0u, (byte)0x0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x0u, 0x0u);
                                }
                            } else {
                                c.V0 = 0x1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = 0x80050000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // Entry 0 gets two bytes from 0x80057AF8. This branch writes
                                // nothing after them, so the name is terminated only if those
                                // bytes contain a zero.
                                c.V0 = (ushort)m.ReadU16(c.V0 + 0x7AF8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x7AF8u, c.V0);
                                m.WriteU16(c.S5 + 0x8u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,8u + c.S5,c.V0);
                            }
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // The signed word at 0x8013D240 is checked again on every record. The
                            // per-entry message below is called only when it is 2 or more.
                            c.V0 = m.ReadU32(c.V0 - 0x2DC0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2DC0u, c.V0);
                            uint temp_v0_10 = c.V0;
                            c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,2,c.V0,temp_v0_10);
                            if(c.V0 == 0) {
                                c.A1 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                uint temp_a1_2 = c.A1;
                                uint temp_s1_2 = c.S1;
                                c.A1 = temp_a1_2 + temp_s1_2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, temp_a1_2, temp_s1_2);
                                // The arguments are the first three bytes of the entry's position
                                // in A1 to A3. The size word is passed as the fifth argument at
                                // SP+0x10 and the name pointer S3 as the sixth at SP+0x14. S1 has
                                // not been advanced yet, so all of them describe the entry just
                                // written.
                                c.A1 = m.ReadU8(c.A1 + 0x5BB8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                                c.A2 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                uint temp_a2 = c.A2;
                                uint temp_s1_3 = c.S1;
                                c.A2 = temp_a2 + temp_s1_3;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 17, c.A2, temp_a2, temp_s1_3);
                                c.A2 = m.ReadU8(c.A2 + 0x5BB9u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                c.A3 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                                uint temp_a3 = c.A3;
                                uint temp_s1_4 = c.S1;
                                c.A3 = temp_a3 + temp_s1_4;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 17, c.A3, temp_a3, temp_s1_4);
                                c.A3 = m.ReadU8(c.A3 + 0x5BBAu);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                c.V0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint temp_v0_11 = c.V0;
                                uint temp_s1_5 = c.S1;
                                c.V0 = temp_v0_11 + temp_s1_5;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, temp_v0_11, temp_s1_5);
                                c.V0 = m.ReadU32(c.V0 + 0x5BBCu);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x5BBCu, c.V0);
                                c.A0 = 0x80050000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                uint temp_a0_3 = c.A0;
                                c.A0 = c.A0 + 0x7B00u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x7B00u)), c.A0, temp_a0_3);
                                m.WriteU32(c.SP + 0x14u, c.S3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19,0x14u + c.SP,c.S3);
                                m.WriteU32(c.SP + 0x10u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x10u + c.SP,c.V0);
                                c.RA = 0x800FA230u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_801053A8(c, M);
                            }
                            uint temp_s3_2 = c.S3;
                            // S3, S1 and S4 each move by 24, so the next record fills the next
                            // table slot. S2 counts the records taken in.
                            c.S3 = c.S3 + 0x18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(0x18u)), c.S3, temp_s3_2);
                            uint temp_s1_6 = c.S1;
                            c.S1 = c.S1 + 0x18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(0x18u)), c.S1, temp_s1_6);
                            c.V0 = m.ReadU8(c.S0 + 0x0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint temp_s2 = c.S2;
                            c.S2 = c.S2 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(0x1u)), c.S2, temp_s2);
                            uint temp_s0_7 = c.S0;
                            uint temp_v0_12 = c.V0;
                            // The cursor moves forward by the length byte of the current record.
                            // For example, a 0x30-byte record moves S0 from 0x801477B8 to
                            // 0x801477E8.
                            c.S0 = temp_s0_7 + temp_v0_12;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_7, temp_v0_12);
                            uint temp_s2_2 = c.S2;
                            // The table holds at most 64 entries. When the count reaches 64 the
                            // loop stops, even if the buffer holds more records.
                            c.V0 = ((int)c.S2 < 64) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2,18,64,c.V0,temp_s2_2);
                            if(c.V0 == 0) {
                                uint temp_s4 = c.S4;
                                c.S4 = c.S4 + 0x18u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(0x18u)), c.S4, temp_s4);
                                break;
                            }
                            uint temp_s4_2 = c.S4;
                            c.S4 = c.S4 + 0x18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, unchecked((short)(0x18u)), c.S4, temp_s4_2);
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint temp_v0_13 = c.V0;
                            // 0x80147FB8 is 0x801477B8 + 0x800, the end of the buffer. The loop
                            // goes on only while the cursor is below it.
                            c.V0 = c.V0 + 0x7FB8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x7FB8u)), c.V0, temp_v0_13);
                            uint temp_s0_8 = c.S0;
                            uint temp_v0_14 = c.V0;
                            c.V0 = (temp_s0_8 < temp_v0_14) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 2, c.V0, temp_s0_8, temp_v0_14);
                        } while(c.V0 != 0);
                    }
                    c.At = 0x80130000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The new key is stored only here, after the table has been rebuilt. A later
                    // call with the same key then returns 1 straight from the hit test.
                    m.WriteU32(c.At + 0x7F58u, c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(22,0x7F58u + c.At,c.S6);
                    uint temp_s2_3 = c.S2;
                    // When fewer than 64 entries were filled, the first name byte of the next slot
                    // is set to zero. Its address is 0x80145BC0 + 24 * S2. For S2 = 5 the offset
                    // is 120, so the byte at 0x80145C38 is cleared to mark the end of the list.
                    c.V0 = ((int)c.S2 < 64) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,18,64,c.V0,temp_s2_3);
                    if(c.V0 == 0) {
                        uint temp_s2_4 = c.S2;
                        c.V0 = c.S2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, temp_s2_4);
                    } else {
                        uint temp_s2_5 = c.S2;
                        c.V0 = c.S2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, temp_s2_5);
                        uint temp_v0_15 = c.V0;
                        uint temp_s2_6 = c.S2;
                        c.V0 = temp_v0_15 + temp_s2_6;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, temp_v0_15, temp_s2_6);
                        uint temp_v0_16 = c.V0;
                        // The shift and add give 24 * S2: S2*2 + S2 = 3*S2, and shifting by 3
                        // multiplies that by 8.
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_16);
                        c.At = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        uint temp_at = c.At;
                        uint temp_v0_17 = c.V0;
                        c.At = temp_at + temp_v0_17;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, temp_at, temp_v0_17);
                        m.WriteU8(c.At + 0x5BC0u, (byte)0x0u);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + 0x5BC0u, 0x0u);
                    }
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = m.ReadU32(c.V0 - 0x2DC0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2DC0u, c.V0);
                    uint temp_v0_18 = c.V0;
                    c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2,2,2,c.V0,temp_v0_18);
                    // A closing message with the count in A1 and the address 0x80057B1C is called
                    // only when the signed word at 0x8013D240 is 2 or more. V0 is set to 1 after
                    // the call because the call may change V0.
                    if(c.V0 != 0) {
                        c.V0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0x1u);
                    } else {
                        c.V0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0x1u);
                        c.A0 = 0x80050000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        uint temp_a0_4 = c.A0;
                        c.A0 = c.A0 + 0x7B1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x7B1Cu)), c.A0, temp_a0_4);
                        uint temp_s2_7 = c.S2;
                        c.A1 = temp_s2_7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.RA = 0x800FA2B4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801053A8(c, M);
                        c.V0 = 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2,0x1u);
                    }
                }
            }
            // The epilogue restores RA and S0 to S6 from the slots filled at entry and releases
            // the 64-byte frame. V0 still holds 1 or 0xFFFFFFFF for the caller.
            c.RA = m.ReadU32(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,0x3Cu + c.SP,c.RA);
            c.S6 = m.ReadU32(c.SP + 0x38u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22,0x38u + c.SP,c.S6);
            c.S5 = m.ReadU32(c.SP + 0x34u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21,0x34u + c.SP,c.S5);
            c.S4 = m.ReadU32(c.SP + 0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20,0x30u + c.SP,c.S4);
            c.S3 = m.ReadU32(c.SP + 0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19,0x2Cu + c.SP,c.S3);
            c.S2 = m.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18,0x28u + c.SP,c.S2);
            c.S1 = m.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,0x24u + c.SP,c.S1);
            c.S0 = m.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,0x20u + c.SP,c.S0);
            uint old_sp_2 = c.SP;
            c.SP = c.SP + 0x40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x40u)), c.SP, old_sp_2);
        }
    }
}
