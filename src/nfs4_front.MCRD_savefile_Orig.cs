/*
 * Fills a fixed-layout record at 0x80053458 from a descriptor whose address arrives in A1, working
 * on an emulated MIPS register context and memory image, and leaves -1 or 0 in V0. The
 * descriptor's word +8 must have its low 7 bits clear. The record is then passed to func_800F24D4
 * and func_800E6714, a string is appended with strcat, and several descriptor words are copied in.
 * When bit 0x200 of word +16 is set, it also needs one to three nonzero words at +24..+32 and a
 * name of 1 to 32 bytes. It converts that name with ascii2sjis and passes 32- or 128-byte areas to
 * blockmove. Both paths that return 0 store 2 and 0 into two words near 0x800531f8 before
 * returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void MCRD_savefile_Orig(CpuContext c, IMemory m) {
        // Memory is always accessed through the PSMemory cast, so m must be a PSMemory or this
        // line throws InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint tmp;

        // Opens a 40-byte frame: S0..S4 go to SP+16..SP+32 and RA to SP+36. Every exit passes
        // through L4, which reloads them in reverse. Each guarded call after an operation repeats
        // it, with MIPS register numbers (29 is SP), for the CpuTracking bookkeeping.
        c.SP = c.SP - 40;
        if (CpuTracking) Addi(29, 29, (short)(-40), c.SP, c.SP + 40);
        b.WriteU32(c.SP + 24u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24u, c.S2);
        // The caller's A0 is kept in S2 until it is stored into the record's first word. After
        // that, S2 is reused as the slot count.
        c.S2 = c.A0;
        if (CpuTracking) Move(18, 4, c.S2);
        b.WriteU32(c.SP + 28u, c.S3);
        if (CpuTracking) Sw(19, c.SP + 28u, c.S3);
        // S3 holds the descriptor address for the whole method. Every later field read is relative
        // to it.
        c.S3 = c.A1;
        if (CpuTracking) Move(19, 5, c.S3);
        b.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
        c.S1 = 0x80050000u;
        if (CpuTracking) Lui(17, 0x80050000u);
        b.WriteU32(c.SP + 36u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 36u, c.RA);
        b.WriteU32(c.SP + 32u, c.S4);
        if (CpuTracking) Sw(20, c.SP + 32u, c.S4);
        b.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        // The low 7 bits of word +8 must be zero, i.e. a multiple of 128. Otherwise S4 is set and
        // control falls through to the shared -1 exit without touching the record.
        c.V0 = b.ReadU32(c.S3 + 8u);
        if (CpuTracking) Lw(2, c.S3 + 8u, c.V0);
        tmp = c.V0;
        c.V0 = c.V0 & 0x7fu;
        if (CpuTracking) Andi(2, 2, (ushort)(0x7f), c.V0, tmp);
        if (c.V0 != 0u) {
            tmp = c.S1;
            c.S4 = c.S1 + 0x3458u;
            if (CpuTracking) Addi(20, 17, (short)(0x3458), c.S4, tmp);
        } else {
            tmp = c.S1;
            c.S4 = c.S1 + 0x3458u;
            if (CpuTracking) Addi(20, 17, (short)(0x3458), c.S4, tmp);
            // The record base 0x80053458 and the size 0x23c are handed to func_800F24D4 before any
            // field of the record is written.
            c.A0 = c.S4;
            if (CpuTracking) Move(4, 20, c.A0);
            c.A1 = 0x23cu;
            if (CpuTracking) Const(5, 0x23cu);
            c.RA = 0x8004ff7cu;
            if (CpuTracking) Const(31, 0x8004ff7cu);
            nfs4_nfs4.func_800F24D4(c, m);
            tmp = c.S4;
            c.S0 = c.S4 + 0x4u;
            if (CpuTracking) Addi(16, 20, (short)(0x4), c.S0, tmp);
            // A0 = record+4 and A1 = record-0x25c (0x800531fc) are set up for func_800E6714. The
            // two fixed bytes stored at record+44 and +45 are written before that call.
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0);
            tmp = c.S4;
            c.A1 = c.S4 - 0x25cu;
            if (CpuTracking) Addi(5, 20, (short)(-0x25c), c.A1, tmp);
            c.V0 = 0x53u;
            if (CpuTracking) Const(2, 0x53u);
            b.WriteU8(c.S4 + 44u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.S4 + 44u, c.V0);
            c.V0 = 0x43u;
            if (CpuTracking) Const(2, 0x43u);
            b.WriteU8(c.S4 + 45u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.S4 + 45u, c.V0);
            c.RA = 0x8004ff9cu;
            if (CpuTracking) Const(31, 0x8004ff9cu);
            nfs4_nfs4.func_800E6714(c, m);
            // The string pointer at descriptor+0 is appended with strcat onto the text at
            // record+4.
            c.A1 = b.ReadU32(c.S3 + 0u);
            if (CpuTracking) Lw(5, c.S3 + 0u, c.A1);
            c.A0 = c.S0;
            if (CpuTracking) Move(4, 16, c.A0);
            c.RA = 0x8004ffa8u;
            if (CpuTracking) Const(31, 0x8004ffa8u);
            nfs4_nfs4.strcat(c, m);
            // Writes the caller's original A0 into the record's first word. S1 still holds
            // 0x80050000 here, so the address is the record base.
            b.WriteU32(c.S1 + 0x3458u, c.S2);
            if (CpuTracking) Sw(18, c.S1 + 0x3458u, c.S2);
            // Copies descriptor words +8, +16, +12 and +20 into record+32, +40, +36 and +0x22c.
            // The +0x22c slot sits just past the last 128-byte area at 0x1ac.
            c.V0 = b.ReadU32(c.S3 + 8u);
            if (CpuTracking) Lw(2, c.S3 + 8u, c.V0);
            b.WriteU32(c.S4 + 32u, c.V0);
            if (CpuTracking) Sw(2, c.S4 + 32u, c.V0);
            c.V0 = b.ReadU32(c.S3 + 16u);
            if (CpuTracking) Lw(2, c.S3 + 16u, c.V0);
            b.WriteU32(c.S4 + 40u, c.V0);
            if (CpuTracking) Sw(2, c.S4 + 40u, c.V0);
            c.V0 = b.ReadU32(c.S3 + 12u);
            if (CpuTracking) Lw(2, c.S3 + 12u, c.V0);
            b.WriteU32(c.S4 + 36u, c.V0);
            if (CpuTracking) Sw(2, c.S4 + 36u, c.V0);
            c.V0 = b.ReadU32(c.S3 + 20u);
            if (CpuTracking) Lw(2, c.S3 + 20u, c.V0);
            b.WriteU32(c.S4 + 0x22cu, c.V0);
            if (CpuTracking) Sw(2, c.S4 + 0x22cu, c.V0);
            // When bit 0x200 of word +16 is clear, the method skips the slot count, name and
            // blockmove steps and returns 0 through L2.
            c.V0 = b.ReadU32(c.S3 + 16u);
            if (CpuTracking) Lw(2, c.S3 + 16u, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 & 0x200u;
            if (CpuTracking) Andi(2, 2, (ushort)(0x200), c.V0, tmp);
            if (c.V0 == 0u) {
                c.S0 = 0u;
                if (CpuTracking) Move(16, 0, c.S0);
                goto L2;
            } else {
                c.S0 = 0u;
                if (CpuTracking) Move(16, 0, c.S0);
                c.S2 = c.S0;
                if (CpuTracking) Move(18, 16, c.S2);
                c.V1 = c.S3;
                if (CpuTracking) Move(3, 19, c.V1);
                // Counts how many of the three words at descriptor+24, +28 and +32 are nonzero,
                // leaving the count in S2. V1 walks the slots 4 bytes at a time. S0 stops the loop
                // after its third pass.
                do {
                    Poll(c, m);
                    c.V0 = b.ReadU32(c.V1 + 24u);
                    if (CpuTracking) Lw(2, c.V1 + 24u, c.V0);
                    if (c.V0 != 0u) {
                        tmp = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (CpuTracking) Addi(18, 18, (short)(0x1), c.S2, tmp);
                    }
                    tmp = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (CpuTracking) Addi(16, 16, (short)(0x1), c.S0, tmp);
                    c.V0 = (int)(c.S0) < 3 ? 1u : 0u;
                    if (CpuTracking) Slti(2, 16, (short)(0x3), c.V0, c.S0);
                    if (c.V0 == 0u) break;
                    tmp = c.V1;
                    c.V1 = c.V1 + 0x4u;
                    if (CpuTracking) Addi(3, 3, (short)(0x4), c.V1, tmp);
                } while (true);
                tmp = c.V1;
                c.V1 = c.V1 + 0x4u;
                if (CpuTracking) Addi(3, 3, (short)(0x4), c.V1, tmp);
                // With no nonzero slot, the method returns -1 after the header fields are already
                // written.
                if (c.S2 == 0u) {
                    c.V0 = 0xffffffffu;
                    if (CpuTracking) Const(2, 0xffffffffu);
                    goto L4;
                } else {
                    c.V0 = 0xffffffffu;
                    if (CpuTracking) Const(2, 0xffffffffu);
                    tmp = c.S2;
                    // Stores count + 0x10 at record+46. For example, two nonzero slots give 0x12.
                    c.V0 = c.S2 + 0x10u;
                    if (CpuTracking) Addi(2, 18, (short)(0x10), c.V0, tmp);
                    b.WriteU8(c.S4 + 46u, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.S4 + 46u, c.V0);
                    // Stores (word+8 + 0x2000) >> 13, an arithmetic shift, at record+47. For
                    // example, 0x3000 gives 0x5000 >> 13 = 2. If word+8 plus 0x2000 is negative as
                    // a signed value, the first shift result is replaced by (word+8 + 0x3fff) >>
                    // 13. The value is cut to one byte when written.
                    c.V1 = b.ReadU32(c.S3 + 8u);
                    if (CpuTracking) Lw(3, c.S3 + 8u, c.V1);
                    tmp = c.V1;
                    c.V0 = c.V1 + 0x2000u;
                    if (CpuTracking) Addi(2, 3, (short)(0x2000), c.V0, tmp);
                    if ((int)c.V0 >= 0) {
                        tmp = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 13);
                        if (CpuTracking) Sra(2, 2, 13, c.V0, tmp);
                    } else {
                        tmp = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 13);
                        if (CpuTracking) Sra(2, 2, 13, c.V0, tmp);
                        tmp = c.V1;
                        c.V0 = c.V1 + 0x3fffu;
                        if (CpuTracking) Addi(2, 3, (short)(0x3fff), c.V0, tmp);
                        tmp = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 13);
                        if (CpuTracking) Sra(2, 2, 13, c.V0, tmp);
                    }
                    b.WriteU8(c.S4 + 47u, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.S4 + 47u, c.V0);
                    // The name pointer at descriptor+4 must be non-null and strlen must report a
                    // nonzero length. Otherwise V0 stays -1 and the method exits.
                    c.A0 = b.ReadU32(c.S3 + 4u);
                    if (CpuTracking) Lw(4, c.S3 + 4u, c.A0);
                    if (c.A0 == 0u) {
                        c.V0 = 0xffffffffu;
                        if (CpuTracking) Const(2, 0xffffffffu);
                        goto L4;
                    } else {
                        c.V0 = 0xffffffffu;
                        if (CpuTracking) Const(2, 0xffffffffu);
                        c.RA = 0x80050064u;
                        if (CpuTracking) Const(31, 0x80050064u);
                        nfs4_nfs4.strlen(c, m);
                        if (c.V0 == 0u) {
                            c.V0 = 0xffffffffu;
                            if (CpuTracking) Const(2, 0xffffffffu);
                            goto L4;
                        } else {
                            c.V0 = 0xffffffffu;
                            if (CpuTracking) Const(2, 0xffffffffu);
                            // strlen is called again. A length of 33 or more falls through to the
                            // -1 exit. Lengths 1..32 continue to L0 with S0 = 0 as the character
                            // index.
                            c.A0 = b.ReadU32(c.S3 + 4u);
                            if (CpuTracking) Lw(4, c.S3 + 4u, c.A0);
                            c.RA = 0x80050078u;
                            if (CpuTracking) Const(31, 0x80050078u);
                            nfs4_nfs4.strlen(c, m);
                            tmp = c.V0;
                            c.V0 = c.V0 < 33u ? 1u : 0u;
                            if (CpuTracking) Sltiu(2, 2, (ushort)(0x21), c.V0, tmp);
                            if (c.V0 != 0u) {
                                c.S0 = 0u;
                                if (CpuTracking) Move(16, 0, c.S0);
                                goto L0;
                            } else {
                                c.S0 = 0u;
                                if (CpuTracking) Move(16, 0, c.S0);
                            }
                        }
                    }
                }
            }
        }
        c.V0 = 0xffffffffu;
        if (CpuTracking) Const(2, 0xffffffffu);
        goto L4;
        L0:
        c.S1 = c.S4;
        if (CpuTracking) Move(17, 20, c.S1);
        do {
            Poll(c, m);
            c.V0 = b.ReadU32(c.S3 + 4u);
            if (CpuTracking) Lw(2, c.S3 + 4u, c.V0);
            tmp = c.V0;
            c.V0 = tmp + c.S0;
            if (CpuTracking) Add(2, 2, 16, c.V0, tmp, c.S0);
            // Reads the name byte at index S0, converts it with ascii2sjis, and stores the low 16
            // bits of the result.
            c.A0 = b.ReadU8(c.V0);
            if (CpuTracking) Invalidate(4);
            c.RA = 0x800500a8u;
            if (CpuTracking) Const(31, 0x800500a8u);
            ascii2sjis(c, m);
            b.WriteU16(c.S1 + 0x30u, (ushort)c.V0);
            if (CpuTracking) Sh(2, c.S1 + 0x30u, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 & 0xffffu;
            if (CpuTracking) Andi(2, 2, (ushort)(0xffff), c.V0, tmp);
            // The loop ends right after storing the first zero halfword. If 32 characters all
            // convert to nonzero values, it ends at S0 = 32 without storing a zero halfword.
            if (c.V0 == 0u) goto L1;
            tmp = c.S0;
            c.S0 = c.S0 + 0x1u;
            if (CpuTracking) Addi(16, 16, (short)(0x1), c.S0, tmp);
            c.V0 = (int)(c.S0) < 32 ? 1u : 0u;
            if (CpuTracking) Slti(2, 16, (short)(0x20), c.V0, c.S0);
            if (c.V0 == 0u) break;
            tmp = c.S1;
            c.S1 = c.S1 + 0x2u;
            if (CpuTracking) Addi(17, 17, (short)(0x2), c.S1, tmp);
        } while (true);
        tmp = c.S1;
        c.S1 = c.S1 + 0x2u;
        if (CpuTracking) Addi(17, 17, (short)(0x2), c.S1, tmp);
        L1:
        c.A0 = b.ReadU32(c.S3 + 24u);
        if (CpuTracking) Lw(4, c.S3 + 24u, c.A0);
        c.RA = 0x800500d4u;
        if (CpuTracking) Const(31, 0x800500d4u);
        nfs4_nfs4.getshapeclut(c, m);
        tmp = c.V0;
        c.A0 = c.V0 + 0x10u;
        if (CpuTracking) Addi(4, 2, (short)(0x10), c.A0, tmp);
        tmp = c.S4;
        c.A1 = c.S4 + 0x8cu;
        if (CpuTracking) Addi(5, 20, (short)(0x8c), c.A1, tmp);
        c.A2 = 0x20u;
        if (CpuTracking) Const(6, 0x20u);
        c.RA = 0x800500e4u;
        if (CpuTracking) Const(31, 0x800500e4u);
        nfs4_nfs4.blockmove(c, m);
        // Passes slot 1 + 0x10, record+0xac and 0x80 to blockmove. The areas follow one another:
        // 0x8c + 0x20 = 0xac, then 0xac + 0x80 = 0x12c and 0x12c + 0x80 = 0x1ac.
        tmp = c.S4;
        c.A1 = c.S4 + 0xacu;
        if (CpuTracking) Addi(5, 20, (short)(0xac), c.A1, tmp);
        c.A0 = b.ReadU32(c.S3 + 24u);
        if (CpuTracking) Lw(4, c.S3 + 24u, c.A0);
        c.A2 = 0x80u;
        if (CpuTracking) Const(6, 0x80u);
        tmp = c.A0;
        c.A0 = c.A0 + 0x10u;
        if (CpuTracking) Addi(4, 4, (short)(0x10), c.A0, tmp);
        c.RA = 0x800500f8u;
        if (CpuTracking) Const(31, 0x800500f8u);
        nfs4_nfs4.blockmove(c, m);
        // The count alone decides how many slots are used, always in order from descriptor+24. A
        // count of 1 uses only +24, 2 adds +28 at record+0x12c, and 3 also adds +32 at
        // record+0x1ac.
        c.V0 = (int)(c.S2) < 2 ? 1u : 0u;
        if (CpuTracking) Slti(2, 18, (short)(0x2), c.V0, c.S2);
        if (c.V0 != 0u) {
            c.V0 = 0u;
            if (CpuTracking) Move(2, 0, c.V0);
            goto L3;
        } else {
            c.V0 = 0u;
            if (CpuTracking) Move(2, 0, c.V0);
            tmp = c.S4;
            c.A1 = c.S4 + 0x12cu;
            if (CpuTracking) Addi(5, 20, (short)(0x12c), c.A1, tmp);
            c.A0 = b.ReadU32(c.S3 + 28u);
            if (CpuTracking) Lw(4, c.S3 + 28u, c.A0);
            c.A2 = 0x80u;
            if (CpuTracking) Const(6, 0x80u);
            tmp = c.A0;
            c.A0 = c.A0 + 0x10u;
            if (CpuTracking) Addi(4, 4, (short)(0x10), c.A0, tmp);
            c.RA = 0x80050118u;
            if (CpuTracking) Const(31, 0x80050118u);
            nfs4_nfs4.blockmove(c, m);
            c.V0 = 0x3u;
            if (CpuTracking) Const(2, 0x3u);
            if (c.S2 != c.V0) {
                c.V0 = 0u;
                if (CpuTracking) Move(2, 0, c.V0);
                goto L3;
            } else {
                c.V0 = 0u;
                if (CpuTracking) Move(2, 0, c.V0);
                tmp = c.S4;
                c.A1 = c.S4 + 0x1acu;
                if (CpuTracking) Addi(5, 20, (short)(0x1ac), c.A1, tmp);
                c.A0 = b.ReadU32(c.S3 + 32u);
                if (CpuTracking) Lw(4, c.S3 + 32u, c.A0);
                c.A2 = 0x80u;
                if (CpuTracking) Const(6, 0x80u);
                tmp = c.A0;
                c.A0 = c.A0 + 0x10u;
                if (CpuTracking) Addi(4, 4, (short)(0x10), c.A0, tmp);
                c.RA = 0x80050138u;
                if (CpuTracking) Const(31, 0x80050138u);
                nfs4_nfs4.blockmove(c, m);
            }
        }
        L2:
        c.V0 = 0u;
        if (CpuTracking) Move(2, 0, c.V0);
        L3:
        c.V1 = 0x80050000u;
        if (CpuTracking) Lui(3, 0x80050000u);
        tmp = c.V1;
        c.V1 = c.V1 + 0x31f8u;
        if (CpuTracking) Addi(3, 3, (short)(0x31f8), c.V1, tmp);
        c.A0 = 0x2u;
        if (CpuTracking) Const(4, 0x2u);
        b.WriteU32(c.V1 + 48u, c.A0);
        if (CpuTracking) Sw(4, c.V1 + 48u, c.A0);
        b.WriteU32(c.V1 + 52u, 0u);
        if (CpuTracking) Sw(0, c.V1 + 52u, 0u);
        L4:
        c.RA = b.ReadU32(c.SP + 36u);
        if (CpuTracking) Lw(31, c.SP + 36u, c.RA);
        c.S4 = b.ReadU32(c.SP + 32u);
        if (CpuTracking) Lw(20, c.SP + 32u, c.S4);
        c.S3 = b.ReadU32(c.SP + 28u);
        if (CpuTracking) Lw(19, c.SP + 28u, c.S3);
        c.S2 = b.ReadU32(c.SP + 24u);
        if (CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = b.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        tmp = c.SP;
        c.SP = c.SP + 40u;
        if (CpuTracking) Addi(29, 29, (short)(40), c.SP, tmp);
    }
}
