/*
 * Builds a fixed layout of 32-bit words at the destination address passed in A0, using the
 * settings block whose address is passed in A1. It works only through emulated CPU registers and
 * emulated memory. Four helper calls turn the block's coordinates and mode bytes into the words at
 * destination offsets 4 through 0x14, each result coming back in V0, and a constant word follows
 * at 0x18. When the source byte at 0x18 is nonzero, three more words are appended at 0x1c to 0x24,
 * built from a clamped and offset copy of four source halfwords kept in a stack scratch area. The
 * byte at destination offset 3 is then set to the number of words written from offset 4 onward.
 * When CpuTracking is set, each register or memory step is followed by a call that records it in
 * the tracking state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDrawEnv_nfs4_Orig(CpuContext c, IMemory m)
    {
        // The cast needs the concrete PSMemory for its sized reads and writes; any other IMemory
        // implementation makes this line throw InvalidCastException.
        PSMemory b = (PSMemory)m;
        // Opens a 0x28-byte frame on the emulated stack. Offsets 0x10 to 0x17 hold the scratch
        // halfwords, and 0x18, 0x1c and 0x20 hold the saved S0, S1 and RA. The old SP is kept in
        // l_88 only so the tracking call gets both values.
        uint l_88 = c.SP;
        c.SP = unchecked(c.SP - 0x28);
        if (CpuTracking)
            Addi(29, 29, unchecked((short)0xffd8), c.SP, l_88);
        // S0 and S1 are saved because they are reused to hold the source and destination pointers
        // across the helper calls, which may overwrite A0 to A3 and V0.
        b.WriteU32(unchecked(c.SP + 0x18), c.S0);
        if (CpuTracking)
            Sw(16, unchecked(c.SP + 0x18), c.S0);
        c.S0 = c.A1;
        if (CpuTracking)
            Move(16, 5, c.S0);
        b.WriteU32(unchecked(c.SP + 0x1c), c.S1);
        if (CpuTracking)
            Sw(17, unchecked(c.SP + 0x1c), c.S1);
        c.S1 = c.A0;
        if (CpuTracking)
            Move(17, 4, c.S1);
        b.WriteU32(unchecked(c.SP + 0x20), c.RA);
        if (CpuTracking)
            Sw(31, unchecked(c.SP + 0x20), c.RA);
        // These are signed halfword loads, so values of 0x8000 and above reach the helper as
        // negative 32-bit values.
        c.A0 = unchecked((uint)((short)b.ReadU16(c.S0 + 0x0)));
        if (CpuTracking)
            Lh(4, c.S0 + 0x0, c.A0);
        c.A1 = unchecked((uint)((short)b.ReadU16(c.S0 + 0x2)));
        if (CpuTracking)
            Lh(5, c.S0 + 0x2, c.A1);
        // RA is set to the emulated return address before each helper call, so the callee sees the
        // same link value the emulated code would.
        c.RA = 0x800eed94;
        if (CpuTracking)
            Const(31, c.RA);
        func_800EF1F4(c, m);
        // Each helper's V0 result goes into the next destination word, at offsets 4, 8, 0xc, 0x10
        // and 0x14 in turn.
        b.WriteU32(c.S1 + 0x4, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0x4, c.V0);
        c.A0 = ((uint)b.ReadU16(c.S0 + 0x4));
        if (CpuTracking)
            Lh(4, c.S0 + 0x4, c.A0);
        c.V0 = ((uint)b.ReadU16(c.S0 + 0x0));
        if (CpuTracking)
            Lh(2, c.S0 + 0x0, c.V0);
        c.A1 = ((uint)b.ReadU16(c.S0 + 0x2));
        if (CpuTracking)
            Lh(5, c.S0 + 0x2, c.A1);
        // Computes the end coordinates (+0)+(+4)-1 and (+2)+(+6)-1. The shift pair that follows
        // keeps only the low 16 bits and sign-extends them. For example, 0+320-1 gives 319,
        // 0x7FFF+2-1 gives 0x8000, which becomes -32768, and 0+0-1 gives -1.
        uint l_8c = c.A0;
        uint l_8e = c.V0;
        c.A0 = unchecked(l_8c + l_8e);
        if (CpuTracking)
            Add(4, 4, 2, c.A0, l_8c, l_8e);
        uint l_90 = c.A0;
        c.A0 = unchecked(c.A0 - 0x1);
        if (CpuTracking)
            Addi(4, 4, unchecked((short)0xffff), c.A0, l_90);
        uint l_94 = c.A0;
        c.A0 = unchecked(c.A0 << 0x10);
        if (CpuTracking)
            Sll(4, 4, 16, c.A0, l_94);
        c.V0 = ((uint)b.ReadU16(c.S0 + 0x6));
        if (CpuTracking)
            Lh(2, c.S0 + 0x6, c.V0);
        uint l_98 = c.A0;
        c.A0 = unchecked((uint)((int)c.A0 >> 16));
        if (CpuTracking)
            Sra(4, 4, 16, c.A0, l_98);
        uint l_9c = c.A1;
        uint l_9e = c.V0;
        c.A1 = unchecked(l_9c + l_9e);
        if (CpuTracking)
            Add(5, 5, 2, c.A1, l_9c, l_9e);
        uint l_a0 = c.A1;
        c.A1 = unchecked(c.A1 - 0x1);
        if (CpuTracking)
            Addi(5, 5, unchecked((short)0xffff), c.A1, l_a0);
        uint l_a4 = c.A1;
        c.A1 = unchecked(c.A1 << 0x10);
        if (CpuTracking)
            Sll(5, 5, 16, c.A1, l_a4);
        uint l_a8 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (CpuTracking)
            Sra(5, 5, 16, c.A1, l_a8);
        c.RA = 0x800eedcc;
        if (CpuTracking)
            Const(31, c.RA);
        func_800EF28C(c, m);
        b.WriteU32(c.S1 + 0x8, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0x8, c.V0);
        // The same two halfwords at source offsets 8 and 0xa are subtracted again later from the
        // scratch copy when the extra words are built.
        c.A0 = unchecked((uint)((short)b.ReadU16(c.S0 + 0x8)));
        if (CpuTracking)
            Lh(4, c.S0 + 0x8, c.A0);
        c.A1 = unchecked((uint)((short)b.ReadU16(c.S0 + 0xa)));
        if (CpuTracking)
            Lh(5, c.S0 + 0xa, c.A1);
        c.RA = 0x800eede0;
        if (CpuTracking)
            Const(31, c.RA);
        _set_draw_offset(c, m);
        b.WriteU32(c.S1 + 0xc, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0xc, c.V0);
        // These two byte loads are zero-extended. Byte loads clear the tracked value of the target
        // register through Invalidate instead of recording it.
        c.A0 = ((uint)b.ReadU8(c.S0 + 0x17));
        if (CpuTracking)
            Invalidate(4);
        c.A1 = ((uint)b.ReadU8(c.S0 + 0x16));
        if (CpuTracking)
            Invalidate(5);
        c.A2 = ((uint)b.ReadU16(c.S0 + 0x14));
        if (CpuTracking)
            Lh(6, c.S0 + 0x14, c.A2);
        c.RA = 0x800eedf8;
        if (CpuTracking)
            Const(31, c.RA);
        _set_draw_mode(c, m);
        // A0 is loaded with the address source+0xc, which _get_tw receives as a pointer. Storing
        // the previous V0 in between does not disturb it, because the two steps use different
        // registers.
        uint l_8a = c.S0;
        c.A0 = unchecked(c.S0 + 0xc);
        if (CpuTracking)
            Addi(4, 16, unchecked((short)0xc), c.A0, l_8a);
        b.WriteU32(c.S1 + 0x10, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0x10, c.V0);
        c.RA = 0x800eee04;
        if (CpuTracking)
            Const(31, c.RA);
        _get_tw(c, m);
        b.WriteU32(c.S1 + 0x14, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0x14, c.V0);
        // This fixed word is written on every path, before the branch on the source byte at 0x18.
        c.V0 = unchecked((uint)(0xe6000000));
        if (CpuTracking)
            Lui(2, c.V0);
        b.WriteU32(c.S1 + 0x18, c.V0);
        if (CpuTracking)
            Sw(2, c.S1 + 0x18, c.V0);
        c.V0 = ((uint)b.ReadU8(c.S0 + 0x18));
        if (CpuTracking)
            Invalidate(2);
        // T0 is the index of the next destination word, and it is set to 7 on both paths. With a
        // zero byte it stays 7, so the count byte at the end becomes 6.
        if (c.V0 == 0) {
            c.T0 = 0x00000007;
            if (CpuTracking)
                Const(8, c.T0);
        } else {
            c.T0 = 0x00000007;
            if (CpuTracking)
                Const(8, c.T0);
            // Copies the four halfwords at source offsets 0 to 6 to SP+0x10..0x16, so they can be
            // clamped and offset without changing the source block.
            c.V0 = ((uint)b.ReadU16(c.S0 + 0x0));
            if (CpuTracking)
                Lh(2, c.S0 + 0x0, c.V0);
            b.WriteU16(unchecked(c.SP + 0x10), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x10), c.V0);
            c.V0 = ((uint)b.ReadU16(c.S0 + 0x2));
            if (CpuTracking)
                Lh(2, c.S0 + 0x2, c.V0);
            b.WriteU16(unchecked(c.SP + 0x12), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x12), c.V0);
            c.A0 = ((uint)b.ReadU16(c.S0 + 0x4));
            if (CpuTracking)
                Lh(4, c.S0 + 0x4, c.A0);
            b.WriteU16(unchecked(c.SP + 0x14), ((ushort)c.A0));
            if (CpuTracking)
                Sh(4, unchecked(c.SP + 0x14), c.A0);
            c.V0 = ((uint)b.ReadU16(c.S0 + 0x6));
            if (CpuTracking)
                Lh(2, c.S0 + 0x6, c.V0);
            b.WriteU16(unchecked(c.SP + 0x16), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x16), c.V0);
            // The halfword at +4 is sign-extended into V1. A negative value is replaced by 0.
            l_8e = c.A0;
            c.V0 = unchecked(c.A0 << 0x10);
            if (CpuTracking)
                Sll(2, 4, 16, c.V0, l_8e);
            uint l_92 = c.V0;
            c.V1 = unchecked((uint)((int)c.V0 >> 16));
            if (CpuTracking)
                Sra(3, 2, 16, c.V1, l_92);
            if (((int)c.V1) < 0) {
                c.V0 = 0x00000000;
                if (CpuTracking)
                    Move(2, 0, c.V0);
            } else {
                c.V0 = 0x00000000;
                if (CpuTracking)
                    Move(2, 0, c.V0);
                // Otherwise the limit is the halfword at 0x80124990 minus one. If limit-1 is less
                // than the value in a signed comparison, the result is limit-1; otherwise the
                // value itself is kept. For example, with a limit of 320, a value of 400 gives 319
                // and a value of 256 stays 256.
                c.V0 = unchecked((uint)(0x80120000));
                if (CpuTracking)
                    Lui(2, c.V0);
                c.V0 = unchecked((uint)((short)b.ReadU16(c.V0 + 0x4990)));
                if (CpuTracking)
                    Lh(2, c.V0 + 0x4990, c.V0);
                l_8c = c.V0;
                c.V0 = unchecked(c.V0 - 0x1);
                if (CpuTracking)
                    Addi(2, 2, unchecked((short)0xffff), c.V0, l_8c);
                l_8e = c.V0;
                l_92 = c.V1;
                c.V0 = ((int)l_8e < (int)l_92) ? 1u : 0;
                if (CpuTracking)
                    Slt(2, 2, 3, c.V0, l_8e, l_92);
                c.V1 = unchecked((uint)(0x80120000));
                if (CpuTracking)
                    Lui(3, c.V1);
                // The limit is reloaded unsigned here. Only the low 16 bits of the result are
                // stored, so the signed or unsigned load gives the same stored halfword.
                c.V1 = ((uint)b.ReadU16(c.V1 + 0x4990));
                if (CpuTracking)
                    Lh(3, c.V1 + 0x4990, c.V1);
                if (c.V0 != 0) {
                    l_8c = c.V1;
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (CpuTracking)
                        Addi(2, 3, unchecked((short)0xffff), c.V0, l_8c);
                } else {
                    l_8e = c.V1;
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (CpuTracking)
                        Addi(2, 3, unchecked((short)0xffff), c.V0, l_8e);
                    // The value is not above the limit, so the unclamped halfword held in A0 is
                    // kept.
                    c.V0 = c.A0;
                    if (CpuTracking)
                        Move(2, 4, c.V0);
                }
            }
            // The second extent is read twice: signed into V1 for the comparisons, and unsigned
            // into A0 as the fallback. The clamped first extent is stored to SP+0x14 in between.
            c.V1 = unchecked((uint)((short)b.ReadU16(c.SP + 0x16)));
            if (CpuTracking)
                Lh(3, c.SP + 0x16, c.V1);
            c.A0 = ((uint)b.ReadU16(c.SP + 0x16));
            if (CpuTracking)
                Lh(4, c.SP + 0x16, c.A0);
            b.WriteU16(unchecked(c.SP + 0x14), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x14), c.V0);
            // Applies the same clamp to the halfword at SP+0x16, this time against the halfword at
            // 0x80124992 minus one, with negatives again becoming 0.
            if (((int)c.V1) < 0) {
                c.V0 = 0x00000000;
                if (CpuTracking)
                    Move(2, 0, c.V0);
            } else {
                c.V0 = unchecked((uint)(0x80120000));
                if (CpuTracking)
                    Lui(2, c.V0);
                c.V0 = unchecked((uint)((short)b.ReadU16(c.V0 + 0x4992)));
                if (CpuTracking)
                    Lh(2, c.V0 + 0x4992, c.V0);
                l_8a = c.V0;
                c.V0 = unchecked(c.V0 - 0x1);
                if (CpuTracking)
                    Addi(2, 2, unchecked((short)0xffff), c.V0, l_8a);
                l_8e = c.V0;
                l_92 = c.V1;
                c.V0 = ((int)l_8e < (int)l_92) ? 1u : 0;
                if (CpuTracking)
                    Slt(2, 2, 3, c.V0, l_8e, l_92);
                c.V1 = unchecked((uint)(0x80120000));
                if (CpuTracking)
                    Lui(3, c.V1);
                c.V1 = ((uint)b.ReadU16(c.V1 + 0x4992));
                if (CpuTracking)
                    Lh(3, c.V1 + 0x4992, c.V1);
                if (c.V0 != 0) {
                    l_8a = c.V1;
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (CpuTracking)
                        Addi(2, 3, unchecked((short)0xffff), c.V0, l_8a);
                } else {
                    l_8c = c.V1;
                    c.V0 = unchecked(c.V1 - 0x1);
                    if (CpuTracking)
                        Addi(2, 3, unchecked((short)0xffff), c.V0, l_8c);
                    c.V0 = c.A0;
                    if (CpuTracking)
                        Move(2, 4, c.V0);
                }
            }
            // T0 values 7, 8 and 9 become the byte offsets 0x1c, 0x20 and 0x24 in A2, A3 and A1.
            // T0 ends at 10.
            l_94 = c.T0;
            c.A2 = unchecked(c.T0 << 0x2);
            if (CpuTracking)
                Sll(6, 8, 2, c.A2, l_94);
            uint l_96 = c.T0;
            c.T0 = unchecked(c.T0 + 0x1);
            if (CpuTracking)
                Addi(8, 8, unchecked((short)0x1), c.T0, l_96);
            l_98 = c.T0;
            c.A3 = unchecked(c.T0 << 0x2);
            if (CpuTracking)
                Sll(7, 8, 2, c.A3, l_98);
            uint l_9a = c.T0;
            c.T0 = unchecked(c.T0 + 0x1);
            if (CpuTracking)
                Addi(8, 8, unchecked((short)0x1), c.T0, l_9a);
            l_9c = c.T0;
            c.A1 = unchecked(c.T0 << 0x2);
            if (CpuTracking)
                Sll(5, 8, 2, c.A1, l_9c);
            l_9e = c.T0;
            c.T0 = unchecked(c.T0 + 0x1);
            if (CpuTracking)
                Addi(8, 8, unchecked((short)0x1), c.T0, l_9e);
            b.WriteU16(unchecked(c.SP + 0x16), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x16), c.V0);
            // Subtracts the halfwords at source offsets 8 and 0xa from the first two scratch
            // halfwords, keeping 16 bits. For example, 10 minus 20 is stored as 0xFFF6.
            c.V0 = ((uint)b.ReadU16(c.SP + 0x10));
            if (CpuTracking)
                Lh(2, c.SP + 0x10, c.V0);
            c.V1 = ((uint)b.ReadU16(c.S0 + 0x8));
            if (CpuTracking)
                Lh(3, c.S0 + 0x8, c.V1);
            l_8c = c.A2;
            l_8e = c.S1;
            c.A2 = unchecked(l_8c + l_8e);
            if (CpuTracking)
                Add(6, 6, 17, c.A2, l_8c, l_8e);
            l_90 = c.V0;
            l_92 = c.V1;
            c.V0 = unchecked(l_90 - l_92);
            if (CpuTracking)
                Sub(2, 2, 3, c.V0, l_90, l_92);
            b.WriteU16(unchecked(c.SP + 0x10), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x10), c.V0);
            c.V0 = ((uint)b.ReadU16(c.SP + 0x12));
            if (CpuTracking)
                Lh(2, c.SP + 0x12, c.V0);
            c.V1 = ((uint)b.ReadU16(c.S0 + 0xa));
            if (CpuTracking)
                Lh(3, c.S0 + 0xa, c.V1);
            // Builds the word 0x60000000 | (byte 0x1b << 16) | (byte 0x1a << 8) | byte 0x19. For
            // example, bytes 0x10, 0x20 and 0x30 at offsets 0x19, 0x1a and 0x1b give 0x60302010.
            c.A0 = 0x60000000;
            if (CpuTracking)
                Lui(4, c.A0);
            l_94 = c.V0;
            l_96 = c.V1;
            c.V0 = unchecked(l_94 - l_96);
            if (CpuTracking)
                Sub(2, 2, 3, c.V0, l_94, l_96);
            b.WriteU16(unchecked(c.SP + 0x12), ((ushort)c.V0));
            if (CpuTracking)
                Sh(2, unchecked(c.SP + 0x12), c.V0);
            c.V0 = ((uint)b.ReadU8(c.S0 + 0x1b));
            if (CpuTracking)
                Invalidate(2);
            c.V1 = ((uint)b.ReadU8(c.S0 + 0x1a));
            if (CpuTracking)
                Invalidate(3);
            l_98 = c.V0;
            c.V0 = unchecked(c.V0 << 0x10);
            if (CpuTracking)
                Sll(2, 2, 16, c.V0, l_98);
            l_9a = c.V1;
            c.V1 = unchecked(c.V1 << 0x8);
            if (CpuTracking)
                Sll(3, 3, 8, c.V1, l_9a);
            l_9c = c.V1;
            l_9e = c.A0;
            c.V1 = l_9c | l_9e;
            if (CpuTracking)
                Bitwise(3, 3, 4, c.V1, l_9c, l_9e);
            c.A0 = ((uint)b.ReadU8(c.S0 + 0x19));
            if (CpuTracking)
                Invalidate(4);
            l_94 = c.V0;
            l_96 = c.V1;
            c.V0 = l_94 | l_96;
            if (CpuTracking)
                Bitwise(2, 2, 3, c.V0, l_94, l_96);
            l_98 = c.V0;
            l_9a = c.A0;
            c.V0 = l_98 | l_9a;
            if (CpuTracking)
                Bitwise(2, 2, 4, c.V0, l_98, l_9a);
            // A2 already holds the destination address plus 0x1c, because S1 was added to the
            // offset above.
            b.WriteU32(c.A2, c.V0);
            if (CpuTracking)
                Sw(2, c.A2, c.V0);
            // Each 32-bit read takes two adjacent scratch halfwords. The offset pair at SP+0x10
            // goes to destination+0x20, and the clamped pair at SP+0x14 goes to destination+0x24.
            c.V0 = b.ReadU32(c.SP + 0x10);
            if (CpuTracking)
                Lw(2, c.SP + 0x10, c.V0);
            l_8c = c.A3;
            l_8e = c.S1;
            c.A3 = unchecked(l_8c + l_8e);
            if (CpuTracking)
                Add(7, 7, 17, c.A3, l_8c, l_8e);
            b.WriteU32(c.A3, c.V0);
            if (CpuTracking)
                Sw(2, c.A3, c.V0);
            c.V0 = b.ReadU32(c.SP + 0x14);
            if (CpuTracking)
                Lw(2, c.SP + 0x14, c.V0);
            l_90 = c.A1;
            l_92 = c.S1;
            c.A1 = unchecked(l_90 + l_92);
            if (CpuTracking)
                Add(5, 5, 17, c.A1, l_90, l_92);
            b.WriteU32(c.A1, c.V0);
            if (CpuTracking)
                Sw(2, c.A1, c.V0);
        }
        // The count is T0 minus one: 6 without the extra words and 9 with them, matching the words
        // at destination offsets 4 onward. Only the low byte is stored.
        l_a0 = c.T0;
        c.V0 = unchecked(c.T0 - 0x1);
        if (CpuTracking)
            Addi(2, 8, unchecked((short)0xffff), c.V0, l_a0);
        b.WriteU8(c.S1 + 0x3, ((byte)c.V0));
        if (CpuTracking)
            InvalidateMem(c.S1 + 0x3, c.V0);
        // Restores RA, S1 and S0 from the frame and pops the 0x28 bytes, so the caller gets its
        // saved registers and SP back unchanged.
        c.RA = b.ReadU32(c.SP + 0x20);
        if (CpuTracking)
            Lw(31, c.SP + 0x20, c.RA);
        c.S1 = b.ReadU32(c.SP + 0x1c);
        if (CpuTracking)
            Lw(17, c.SP + 0x1c, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x18);
        if (CpuTracking)
            Lw(16, c.SP + 0x18, c.S0);
        uint l_ac = c.SP;
        c.SP = unchecked(c.SP + 0x28);
        if (CpuTracking)
            Addi(29, 29, unchecked((short)0x28), c.SP, l_ac);
    }
}
