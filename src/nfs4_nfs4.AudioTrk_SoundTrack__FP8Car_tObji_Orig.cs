/*
 * Walks one slice of a table of 24-byte entries and passes entries that are near enough to a
 * reference point, or still linked, to
 * AudioTrk_AddCustomObject__FP9AudioElemiP8coorddefiP8Car_tObji, mirroring MIPS code on CpuContext
 * registers and PSMemory. No entry is processed unless the word at 0x80110000+0x44B0 is not 1 and
 * three further global words are nonzero, the last being the table pointer. A global counter picks
 * the slice, and that counter shifted right by 3 is compared with, and written into, the halfword
 * at +0xC of each entry. Each add call gets a level, a time value, an optional three-word vector
 * and the two incoming arguments unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes its two inputs in A0 and A1, reads a table base from GP+0x20C, and returns with SP,
    /// RA, FP and S0–S7 as the caller had them. V0, V1, A0–A3, T0, At, HI and LO are left with
    /// whatever scratch values the last path put there, so callers must not rely on them.
    /// NoInlining keeps this method as its own frame on the .NET stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioTrk_SoundTrack__FP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        // The cast assumes the IMemory passed in is a PSMemory; any other implementation throws
        // InvalidCastException here, before SP or any other register has been changed.
        var memory = (PSMemory)m;
        var SP = c.SP;
        // The 120-byte frame holds outgoing arguments 5 and 6 at +0x10 and +0x14, a three-word
        // vector at +0x18, three words read back after the second Anim_GetPos call at +0x28, two
        // Anim_GetPos outputs at +0x38 and +0x3C, counter>>3 at +0x40, the cached reference words
        // at +0x44 and +0x48, and saved registers at +0x50 to +0x74. The local SP keeps the old
        // value so the tracker call below can see both the old and the new value.
        c.SP -= 120;
        // Each PgxpCpu call runs only when Pgxp.CpuTracking is set. It receives the register
        // numbers and values of the step just above it, and the trailing flag on Mult and Div
        // follows that step's signedness.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, SP);
        // V0 is set to 1 here and is not changed before the compare that decides whether the
        // method does anything at all.
        c.V0 = 0x80110000; // li
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The flag word is read before the registers are saved because the save does not touch V0
        // or V1. A value of 1 later sends control straight to the epilogue.
        c.V1 = memory.ReadU32(c.V0 + 0x44B0); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44B0u, c.V1);
        c.V0 = 0x1; // li
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // All callee-saved registers are stored before the first branch, so the single epilogue at
        // the end can restore them on every path, including the early exits when a gate word is
        // zero.
        memory.WriteU32(c.SP + 0x74, c.RA); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x74, c.RA);
        memory.WriteU32(c.SP + 0x70, c.FP); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x70, c.FP);
        memory.WriteU32(c.SP + 0x6C, c.S7); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x6C, c.S7);
        memory.WriteU32(c.SP + 0x68, c.S6); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x68, c.S6);
        memory.WriteU32(c.SP + 0x64, c.S5); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x64, c.S5);
        memory.WriteU32(c.SP + 0x60, c.S4); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x60, c.S4);
        memory.WriteU32(c.SP + 0x5C, c.S3); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x5C, c.S3);
        memory.WriteU32(c.SP + 0x58, c.S2); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x58, c.S2);
        memory.WriteU32(c.SP + 0x54, c.S1); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x54, c.S1);
        memory.WriteU32(c.SP + 0x50, c.S0); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x50, c.S0);
        // A0 goes to the caller's argument slot at SP+0x78, above this frame, because A0 is reused
        // for scratch values and call arguments. It is reloaded and passed on unchanged as the
        // fifth argument of every add call.
        memory.WriteU32(c.SP + 0x78, c.A0); // sw
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 0x78, c.A0);
        // Both arms store A1 to SP+0x7C, so the spill happens whatever the flag is. The value is
        // later forwarded as the sixth argument of every add call. A flag word equal to 1 ends the
        // method with no further reads.
        if (c.V1 == c.V0)
        {
            memory.WriteU32(c.SP + 0x7C, c.A1); // sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x7C, c.A1);
        }
        else
        {
            memory.WriteU32(c.SP + 0x7C, c.A1); // sw
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x7C, c.A1);
            c.V0 = 0x80140000; // li
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This gate word at 0x80140000-0x26AC must be nonzero. Zero skips straight to the
            // epilogue.
            c.V0 = memory.ReadU32(c.V0 - 0x26AC); // lw
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x26ACu, c.V0);
            if (c.V0 != 0)
            {
                // GP+0x20C holds the base of a table with 16-byte slots, which is used inside the
                // loop to check each entry's link byte. Because a null base ends the method here,
                // the lookup in the loop never starts from address zero.
                c.V0 = memory.ReadU32(c.GP + 0x20C); // lw
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20Cu, c.V0);
                if (c.V0 != 0)
                {
                    c.A0 = 0x80140000; // li
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // A0 becomes the entry table pointer. Its word at +4 is the entry count, and
                    // the 24-byte entries start at +0x10. A null pointer skips the loop.
                    c.A0 = memory.ReadU32(c.A0 - 0x25DC); // lw
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x25DCu, c.A0);
                    if (c.A0 == 0)
                    {
                        c.V0 = 0x80120000; // li
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80120000; // li
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // V1 is the global counter at 0x80120000-0xC98 and A3 is the entry count.
                        // From these, A1 = counter>>1 selects a phase, A2 = (count>>2)+1 is the
                        // slice length, and counter>>3 is stored at SP+0x40. That stored value is
                        // used for the +0xC test and as the default time value for the add call.
                        // All shifts are arithmetic.
                        c.V1 = memory.ReadU32(c.V0 - 0xC98); // lw
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0xC98u, c.V1);
                        c.A3 = memory.ReadU32(c.A0 + 0x4); // lw
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 0x4u, c.A3);
                        var T0 = c.V1;
                        c.A1 = (uint)((int)c.V1 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 1, c.A1, T0);
                        var T1 = c.A3;
                        c.V0 = (uint)((int)c.A3 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, T1);
                        var T2 = c.V0;
                        c.A2 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 1, c.A2, T2);
                        var T3 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 3, c.V1, T3);
                        c.V0 = 0x80110000; // li
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        memory.WriteU32(c.SP + 0x40, c.V1); // sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x40, c.V1);
                        var T4 = c.V0;
                        // V1 keeps the address 0x80110000-0x914 so that both the word at +0 and
                        // the word at +8 of that record can be cached at SP+0x44 and SP+0x48.
                        // Every entry's words at +0 and +8 are measured against these two cached
                        // values.
                        c.V1 = c.V0 - 0x914;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0x914, c.V1, T4);
                        c.V0 = memory.ReadU32(c.V0 - 0x914); // lw
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x914u, c.V0);
                        var T5 = c.A0;
                        // S5 walks the entries. It starts at the first entry, table+0x10, and is
                        // moved to the start of the slice once the start index is known.
                        c.S5 = c.A0 + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 4, 0x10, c.S5, T5);
                        memory.WriteU32(c.SP + 0x44, c.V0); // sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x44, c.V0);
                        c.V1 = memory.ReadU32(c.V1 + 0x8); // lw
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x8u, c.V1);
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        memory.WriteU32(c.SP + 0x48, c.V1); // sw
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x48, c.V1);
                        // Computes phase = A1 % 4 with truncation toward zero. Adding 3 to a
                        // negative A1 before the arithmetic shift makes the shift round toward
                        // zero, so phase lies in -3..3 and carries the sign of A1. Example: A1 = 7
                        // gives 7>>2 = 1, then 1<<2 = 4, then 7-4 = 3. Example: A1 = -7 gives
                        // -4>>2 = -1, then -4, then -3.
                        if ((int)c.A1 < 0)
                        {
                            var T6 = c.A1;
                            c.A0 = c.A1 + 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 3, c.A0, T6);
                        }
                        var T7 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, T7);
                        var T8 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, T8);
                        var T9 = c.A1;
                        var T10 = c.V0;
                        c.V0 = T9 - T10;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, T9, T10);
                        var T11 = c.V0;
                        var T12 = c.A2;
                        // The start index is phase times slice length. It comes from the signed
                        // 64-bit product, whose low half LO is used. The end index A0 is start +
                        // length.
                        var T0_64 = (long)(int)T11 * (long)(int)T12;
                        c.LO = (uint)T0_64; c.HI = (uint)(T0_64 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, T11, T12, true);
                        c.FP = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 7, c.FP);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        var T13 = c.V1;
                        var T14 = c.A2;
                        c.A0 = T13 + T14;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 6, c.A0, T13, T14);
                        var T15 = c.FP;
                        var T16 = c.A0;
                        // FP becomes the exclusive loop end: the smaller of the count and
                        // start+length, so the last slice is cut short. Example: count 10 gives
                        // length 3; counter 6 gives phase 3, start 9 and end min(10, 12) = 10, so
                        // only entry 9 is visited. Because of the >>1, each phase is used for two
                        // consecutive counter values.
                        c.V0 = (uint)((int)T15 < (int)T16 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 4, c.V0, T15, T16);
                        // Both arms compute 2*start. Only when count >= start+length is FP lowered
                        // to start+length.
                        if (c.V0 != 0)
                        {
                            var T17 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, T17);
                        }
                        else
                        {
                            var T18 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, T18);
                            c.FP = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 4, c.FP);
                        }
                        // (2*start + start) << 3 = 24*start is the byte offset of the first entry
                        // in the slice, since entries are 0x18 bytes apart. Example: start 9 gives
                        // offset 216.
                        var T19 = c.V0;
                        var T20 = c.V1;
                        c.V0 = T19 + T20;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T19, T20);
                        var T21 = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, T21);
                        var T22 = c.S5;
                        var T23 = c.V0;
                        c.S5 = T22 + T23;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, T22, T23);
                        // S7 is the running entry index, and S1 points at byte +0x14 of the
                        // current entry. Per-entry fields are addressed from S1: S1-0x10 is +4,
                        // S1-0xC is +8, S1-8 is +0xC, S1-5 is +0xF, S1-4 is +0x10, S1-2 is +0x12,
                        // S1-1 is +0x13 and S1+1 is +0x15. The word at +0 is read through S5.
                        c.S7 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
                        var T24 = c.S5;
                        c.S1 = c.S5 + 0x14;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 21, 0x14, c.S1, T24);
                        // One pass per entry, from start to FP-1, comparing indices as signed
                        // values. If start >= FP, the first test exits and no entry is touched.
                        // Interrupts.Poll is called at the top of every pass, including the pass
                        // that exits.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            var T25 = c.S7;
                            var T26 = c.FP;
                            c.V0 = (uint)((int)T25 < (int)T26 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 30, c.V0, T25, T26);
                            if (c.V0 == 0)
                            {
                                // T0 is set to -1 on the exit path as well, matching every other
                                // path through the loop head.
                                c.T0 = 0xFFFFFFFF; // li
                                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                break;
                            }
                            // Inside the loop, T0 = 0xFFFFFFFF is the no-link marker. It is
                            // compared with the sign-extended byte at +0x15 and written back as
                            // 0xFF.
                            c.T0 = 0xFFFFFFFF; // li
                            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                            // The byte at +0x15 is sign-extended, so 0xFF reads as -1 and means
                            // the entry has no link. Any other value, shifted left 4, indexes the
                            // 16-byte-slot table at GP+0x20C. If that slot's first word no longer
                            // holds this entry's address S5, the byte is reset to 0xFF, and the
                            // entry counts as unlinked for the rest of this pass. Example: byte 3
                            // reads the word at base+48.
                            c.V1 = (uint)(sbyte)memory.ReadU8(c.S1 + 0x1); // lb
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            if (c.V1 == c.T0)
                            {
                                var T27 = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, T27);
                            }
                            else
                            {
                                var T28 = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, T28);
                                c.V0 = memory.ReadU32(c.GP + 0x20C); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20Cu, c.V0);
                                var T29 = c.V0;
                                var T30 = c.V1;
                                c.V0 = T29 + T30;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T29, T30);
                                c.V0 = memory.ReadU32(c.V0); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                if (c.V0 != c.S5)
                                {
                                    memory.WriteU8(c.S1 + 0x1, (byte)c.T0); // sb
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x1, c.T0);
                                }
                            }
                            // Reads the type byte at +0x14. Type-4 compared unsigned against 0x20
                            // is true only for types 4..35; types below 4 wrap to large values and
                            // fail. Types 4..35 take the animation path, and all other types take
                            // the +0xC update path. S2 is reloaded with counter>>3 on every pass
                            // because the animation path overwrites it.
                            c.V0 = memory.ReadU8(c.S1); // lbu
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.S2 = memory.ReadU32(c.SP + 0x40); // lw
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
                            var T31 = c.V0;
                            c.V0 = c.V0 - 0x4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, T31);
                            var T32 = c.V0;
                            c.V0 = (uint)(c.V0 < 0x20 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x20, c.V0, T32);
                            if (c.V0 == 0)
                            {
                                // Update path. S4 = 0 records that no animation pointer applies to
                                // this entry. The rest runs only when the upper half of the word
                                // at +0x10 is nonzero.
                                c.S4 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                c.V0 = memory.ReadU32(c.S1 - 0x4); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 0x4u, c.V0);
                                c.V1 = 0xFFFF0000; // li
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                var T33 = c.V0;
                                var T34 = c.V1;
                                c.V0 = T33 & T34;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, T33, T34);
                                if (c.V0 != 0)
                                {
                                    // The unsigned halfword at +0xC is compared as signed with
                                    // counter>>3. Only a smaller value, on an entry whose link
                                    // byte is -1, leads to a new value being written.
                                    c.V0 = memory.ReadU16(c.S1 - 0x8); // lhu
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x8u, c.V0);
                                    var T35 = c.V0;
                                    var T36 = c.S2;
                                    c.V0 = (uint)((int)T35 < (int)T36 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, T35, T36);
                                    if (c.V0 == 0)
                                    {
                                        c.T0 = 0xFFFFFFFF; // li
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                    }
                                    else
                                    {
                                        c.T0 = 0xFFFFFFFF; // li
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                                        // The link byte is read again after the stale-link reset
                                        // above, so an entry unlinked earlier in this pass also
                                        // qualifies.
                                        c.V0 = (uint)(sbyte)memory.ReadU8(c.S1 + 0x1); // lb
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        if (c.V0 == c.T0)
                                        {
                                            c.V0 = memory.ReadU8(c.S1 - 0x1); // lbu
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            var T37 = c.V0;
                                            c.V0 = (uint)(c.V0 < 0x2 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, T37);
                                            if (c.V0 != 0)
                                            {
                                                c.V1 = 0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                            }
                                            else
                                            {
                                                c.V1 = 0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                                c.RA = 0x8007D980; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                // Byte +0x13 is at least 2 on this path. random's V0
                                                // result is divided unsigned by that byte, and the
                                                // remainder HI becomes the jitter. With bytes 0 or 1
                                                // the jitter is simply 0.
                                                random(c, m);
                                                c.V1 = memory.ReadU8(c.S1 - 0x1); // lbu
                                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                                var T38 = c.V0;
                                                var T39 = c.V1;
                                                // The guard stops C# from throwing
                                                // DivideByZeroException. Since the divisor here is
                                                // at least 2, neither the guard nor the Break below
                                                // is triggered.
                                                if (T39 != 0)
                                                {
                                                    c.LO = T38 / T39;
                                                    c.HI = T38 % T39;
                                                }
                                                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, T38, T39, false);
                                                if (c.V1 == 0)
                                                {
                                                    Bios.Break(c, m);
                                                }
                                                c.V1 = c.HI;
                                                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                                            }
                                            // The new +0xC value is byte +0x12 + counter>>3 +
                                            // jitter, stored as 16 bits. Example: byte +0x12 = 40,
                                            // counter>>3 = 500, byte +0x13 = 10 and random() =
                                            // 1234 give a jitter of 4 and a stored value of 544.
                                            c.V0 = memory.ReadU8(c.S1 - 0x2); // lbu
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            var T40 = c.V0;
                                            var T41 = c.S2;
                                            c.V0 = T40 + T41;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, T40, T41);
                                            var T42 = c.V0;
                                            var T43 = c.V1;
                                            c.V0 = T42 + T43;
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T42, T43);
                                            memory.WriteU16(c.S1 - 0x8, (ushort)c.V0); // sh
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 - 0x8, c.V0);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Animation path. The three-word vector at SP+0x18 is zeroed
                                // first, so no values from an earlier entry remain. S4 is then
                                // read from a table of word pointers at 0x80110000-0xB70, indexed
                                // by (type-4)*4. Example: type 6 reads the word at base+8.
                                c.S4 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                                c.T0 = 0x80110000; // li
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                                memory.WriteU32(c.SP + 0x20, 0); // sw
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x20, 0);
                                memory.WriteU32(c.SP + 0x1C, 0); // sw
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x1C, 0);
                                memory.WriteU32(c.SP + 0x18, 0); // sw
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x18, 0);
                                c.V0 = memory.ReadU8(c.S1); // lbu
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                var T44 = c.T0;
                                c.T0 = c.T0 - 0xB70;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -0xB70, c.T0, T44);
                                var T45 = c.V0;
                                c.V0 = c.V0 - 0x4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, T45);
                                var T46 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, T46);
                                var T47 = c.V0;
                                var T48 = c.T0;
                                c.V0 = T47 + T48;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, T47, T48);
                                // A type whose table word is null gets no Anim_GetPos call. The
                                // type check after the level block then stops such an entry from
                                // being added at all.
                                c.S4 = memory.ReadU32(c.V0); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.V0, c.S4);
                                // S2 = DrawW_GetAnimationTime__FP15Trk_AnimateInst(S4).
                                // Anim_GetPos is then called with S4, 1, S2 and the entry address.
                                // Its fifth and sixth arguments, at SP+0x10 and SP+0x14, point to
                                // SP+0x38 and SP+0x3C. Those two slots are read later as the level
                                // input and the divisor for S2.
                                if (c.S4 != 0)
                                {
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    c.RA = 0x8007D8FC; // li
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    DrawW_GetAnimationTime__FP15Trk_AnimateInst(c, m);
                                    c.S2 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                    c.A1 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                                    c.A3 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                                    var T49 = c.SP;
                                    c.V0 = c.SP + 0x38;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x38, c.V0, T49);
                                    memory.WriteU32(c.SP + 0x10, c.V0); // sw
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                                    var T50 = c.SP;
                                    c.V0 = c.SP + 0x3C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 0x3C, c.V0, T50);
                                    memory.WriteU32(c.SP + 0x14, c.V0); // sw
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
                                    c.RA = 0x8007D924; // li
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4(c, m);
                                }
                            }
                            // Approximate distance. The difference between the word at +0 and
                            // SP+0x44, and the difference between the word at +8 and SP+0x48, are
                            // each made non-negative by reversing the subtraction when it is not
                            // positive.
                            c.V0 = memory.ReadU32(c.S5); // lw
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5, c.V0);
                            c.T0 = memory.ReadU32(c.SP + 0x44); // lw
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x44, c.T0);
                            var T51 = c.V0;
                            var T52 = c.T0;
                            c.A0 = T51 - T52;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 8, c.A0, T51, T52);
                            if ((int)c.A0 <= 0)
                            {
                                var T53 = c.T0;
                                var T54 = c.V0;
                                c.A0 = T53 - T54;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 8, 2, c.A0, T53, T54);
                            }
                            c.V0 = memory.ReadU32(c.S1 - 0xC); // lw
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 0xCu, c.V0);
                            c.T0 = memory.ReadU32(c.SP + 0x48); // lw
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x48, c.T0);
                            var T55 = c.V0;
                            var T56 = c.T0;
                            c.V1 = T55 - T56;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 8, c.V1, T55, T56);
                            if ((int)c.V1 <= 0)
                            {
                                var T57 = c.T0;
                                var T58 = c.V0;
                                c.V1 = T57 - T58;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 2, c.V1, T57, T58);
                            }
                            // The larger difference is kept whole and a quarter of the smaller
                            // one, by arithmetic shift, is added. Example: differences 400 and 300
                            // give 400 + 75 = 475, where the Euclidean value is 500. On a tie, a
                            // quarter of the first difference is added to the second.
                            var T59 = c.V1;
                            var T60 = c.A0;
                            c.V0 = (uint)((int)T59 < (int)T60 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, T59, T60);
                            if (c.V0 == 0)
                            {
                                var T61 = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, T61);
                                var T62 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, T62);
                                var T63 = c.V1;
                                var T64 = c.V0;
                                c.V1 = T63 + T64;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, T63, T64);
                            }
                            else
                            {
                                var T65 = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, T65);
                                var T66 = c.A0;
                                var T67 = c.V0;
                                c.V1 = T66 + T67;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 2, c.V1, T66, T67);
                            }
                            // Radius test. The signed halfword at +0x10 plus 100 is shifted left
                            // 16 before the signed compare, so that field is scaled by 65536.
                            // Example: a halfword of 400 gives 500<<16 = 32,768,000; a distance
                            // below that counts as near.
                            c.V0 = (uint)(short)memory.ReadU16(c.S1 - 0x4); // lh
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 0x4u, c.V0);
                            var T68 = c.V0;
                            c.V0 = c.V0 + 0x64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x64, c.V0, T68);
                            var T69 = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, T69);
                            var T70 = c.V1;
                            var T71 = c.V0;
                            c.V0 = (uint)((int)T70 < (int)T71 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, T70, T71);
                            // addObject decides whether the add call is reached. It is cleared
                            // when a far entry has no link, meaning byte +0x15 is negative. A far
                            // entry that is still linked is forwarded with the same level and time
                            // values a near entry would get, because S6 is reset to 0 on both
                            // arms.
                            var addObject = true;
                            if (c.V0 != 0)
                            {
                                c.S6 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                            }
                            else
                            {
                                c.S6 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                                c.V0 = (uint)(sbyte)memory.ReadU8(c.S1 + 0x1); // lb
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if ((int)c.V0 < 0)
                                {
                                    addObject = false;
                                }
                            }
                            // S3 is the level and defaults to 0x80, and S6 stays 0, meaning no
                            // vector. For types outside 4..35, A0 is the entry and S2 keeps
                            // counter>>3, so those entries are always forwarded at full level.
                            if (addObject)
                            {
                                c.V0 = memory.ReadU8(c.S1); // lbu
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                var T72 = c.V0;
                                c.V0 = c.V0 - 0x4;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, T72);
                                var T73 = c.V0;
                                c.V0 = (uint)(c.V0 < 0x20 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x20, c.V0, T73);
                                // The same unsigned range test on the type byte selects the branch
                                // here. Types outside 4..35 go straight to the add call.
                                if (c.V0 == 0)
                                {
                                    c.S3 = 0x80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                }
                                else
                                {
                                    c.S3 = 0x80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                    // With an animation pointer, the +0xC halfword is first
                                    // overwritten with byte +0x12. Then the level is ramped from
                                    // t, the first Anim_GetPos output at SP+0x38. The fade-in
                                    // starts at a = byte +0xF * 8. If t < a the level is 0; if a
                                    // <= t < a+128 the level is t-a; a larger t keeps 0x80.
                                    // Example: byte +0xF = 4 gives a = 32, and t = 50 gives level
                                    // 18.
                                    if (c.S4 != 0)
                                    {
                                        c.V0 = memory.ReadU8(c.S1 - 0x2); // lbu
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        memory.WriteU16(c.S1 - 0x8, (ushort)c.V0); // sh
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 - 0x8, c.V0);
                                        c.V0 = memory.ReadU8(c.S1 - 0x5); // lbu
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.A0 = memory.ReadU32(c.SP + 0x38); // lw
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 0x38, c.A0);
                                        var T74 = c.V0;
                                        c.V1 = c.V0 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, T74);
                                        var T75 = c.A0;
                                        var T76 = c.V1;
                                        c.V0 = (uint)((int)T75 < (int)T76 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, T75, T76);
                                        // V0 = a+128 in both arms is only a comparison bound. S3
                                        // is changed only when t is below a or inside the ramp.
                                        if (c.V0 == 0)
                                        {
                                            var T77 = c.V1;
                                            c.V0 = c.V1 + 0x80;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x80, c.V0, T77);
                                            var T78 = c.A0;
                                            var T79 = c.V0;
                                            c.V0 = (uint)((int)T78 < (int)T79 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, T78, T79);
                                            if (c.V0 != 0)
                                            {
                                                var T80 = c.A0;
                                                var T81 = c.V1;
                                                c.S3 = T80 - T81;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 4, 3, c.S3, T80, T81);
                                            }
                                        }
                                        else
                                        {
                                            var T82 = c.V1;
                                            c.V0 = c.V1 + 0x80;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 0x80, c.V0, T82);
                                            c.S3 = c.S6;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
                                        }
                                        // The fade-out uses b = byte +0x13 * 8 and is skipped when
                                        // b is 0. For t <= b the fade-in level stands. For b < t
                                        // <= b+128 the level becomes b+128-t, overwriting whatever
                                        // the fade-in gave. For t > b+128 the level is 0. Example:
                                        // b = 160 with t = 200 gives 88, and with t = 300 gives 0.
                                        c.V0 = memory.ReadU8(c.S1 - 0x1); // lbu
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        var T83 = c.V0;
                                        c.A0 = c.V0 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, T83);
                                        if (c.A0 == 0)
                                        {
                                            var T84 = c.A0;
                                            c.V0 = c.A0 + 0x80;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x80, c.V0, T84);
                                        }
                                        else
                                        {
                                            var T85 = c.A0;
                                            c.V0 = c.A0 + 0x80;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 0x80, c.V0, T85);
                                            c.V1 = memory.ReadU32(c.SP + 0x38); // lw
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x38, c.V1);
                                            var T86 = c.V0;
                                            var T87 = c.V1;
                                            c.V0 = (uint)((int)T86 < (int)T87 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, T86, T87);
                                            if (c.V0 == 0)
                                            {
                                                var T88 = c.A0;
                                                var T89 = c.V1;
                                                c.V0 = (uint)((int)T88 < (int)T89 ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, T88, T89);
                                                if (c.V0 == 0)
                                                {
                                                    var T90 = c.V1;
                                                    c.V0 = c.V1 - 0x80;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -0x80, c.V0, T90);
                                                }
                                                else
                                                {
                                                    var T91 = c.V1;
                                                    c.V0 = c.V1 - 0x80;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -0x80, c.V0, T91);
                                                    var T92 = c.A0;
                                                    var T93 = c.V0;
                                                    c.S3 = T92 - T93;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 4, 2, c.S3, T92, T93);
                                                }
                                            }
                                            else
                                            {
                                                var T94 = c.A0;
                                                var T95 = c.V1;
                                                c.V0 = (uint)((int)T94 < (int)T95 ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, T94, T95);
                                                c.S3 = 0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                                            }
                                        }
                                        // A vector is built only for a positive level. With a
                                        // level of 0 or less, S6 stays 0 and the V1 computed here
                                        // is not used again.
                                        if ((int)c.S3 <= 0)
                                        {
                                            var T96 = c.S2;
                                            c.V1 = c.S2 + 0x20;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, 0x20, c.V1, T96);
                                        }
                                        else
                                        {
                                            var T97 = c.S2;
                                            c.V1 = c.S2 + 0x20;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, 0x20, c.V1, T97);
                                            c.V0 = memory.ReadU32(c.SP + 0x3C); // lw
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3C, c.V0);
                                            var T98 = c.V0;
                                            // S0 is the sample point: S2+32, limited to the second
                                            // Anim_GetPos output minus 1. Example: S2 = 100 with
                                            // an output of 120 gives S0 = 119 instead of 132.
                                            c.S0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1, c.S0, T98);
                                            var T99 = c.V1;
                                            var T100 = c.S0;
                                            c.V0 = (uint)((int)T99 < (int)T100 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, T99, T100);
                                            if (c.V0 == 0)
                                            {
                                                c.A0 = c.S4;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                            }
                                            else
                                            {
                                                c.A0 = c.S4;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                                                c.S0 = c.V1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                                            }
                                            c.A1 = 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                            c.A2 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                                            var T101 = c.SP;
                                            c.A3 = c.SP + 0x28;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x28, c.A3, T101);
                                            memory.WriteU32(c.SP + 0x10, 0); // sw
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
                                            // This Anim_GetPos call gets 0 as its fifth and sixth
                                            // arguments, and SP+0x28 as its fourth argument. Three
                                            // words are read back from SP+0x28..0x30. The step A2
                                            // = S0 - S2 then chooses how they are scaled.
                                            memory.WriteU32(c.SP + 0x14, 0); // sw
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14, 0);
                                            c.RA = 0x8007DB04; // li
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4(c, m);
                                            var T102 = c.S0;
                                            var T103 = c.S2;
                                            c.A2 = T102 - T103;
                                            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 16, 18, c.A2, T102, T103);
                                            c.V0 = 0x20; // li
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // For a full step of 32, each difference between the
                                            // words at SP+0x28.. and the entry's words at +0, +4
                                            // and +8 is doubled. This equals the general d*64/32
                                            // without a division. Example: a difference of 10
                                            // gives 20. S6 then points at SP+0x18, so the vector
                                            // is passed on.
                                            if (c.A2 == c.V0)
                                            {
                                                c.V0 = memory.ReadU32(c.SP + 0x28); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x28, c.V0);
                                                c.V1 = memory.ReadU32(c.S5); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
                                                var T104 = c.V0;
                                                var T105 = c.V1;
                                                c.V0 = T104 - T105;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T104, T105);
                                                var T106 = c.V0;
                                                c.V0 = c.V0 << 1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, T106);
                                                memory.WriteU32(c.SP + 0x18, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                                                c.V0 = memory.ReadU32(c.SP + 0x2C); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x2C, c.V0);
                                                c.V1 = memory.ReadU32(c.S1 - 0x10); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 0x10u, c.V1);
                                                var T107 = c.V0;
                                                var T108 = c.V1;
                                                c.V0 = T107 - T108;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T107, T108);
                                                var T109 = c.V0;
                                                c.V0 = c.V0 << 1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, T109);
                                                memory.WriteU32(c.SP + 0x1C, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
                                                c.V0 = memory.ReadU32(c.SP + 0x30); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x30, c.V0);
                                                c.V1 = memory.ReadU32(c.S1 - 0xC); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 0xCu, c.V1);
                                                var T110 = c.SP;
                                                c.S6 = c.SP + 0x18;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 0x18, c.S6, T110);
                                                var T111 = c.V0;
                                                var T112 = c.V1;
                                                c.V0 = T111 - T112;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T111, T112);
                                                var T113 = c.V0;
                                                c.V0 = c.V0 << 1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, T113);
                                                memory.WriteU32(c.SP + 0x20, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                                            }
                                            else if (c.A2 != 0)
                                            {
                                                c.V0 = memory.ReadU32(c.SP + 0x28); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x28, c.V0);
                                                c.V1 = memory.ReadU32(c.S5); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
                                                var T114 = c.V0;
                                                var T115 = c.V1;
                                                c.V0 = T114 - T115;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T114, T115);
                                                var T116 = c.V0;
                                                c.V0 = c.V0 << 6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, T116);
                                                var T117 = c.V0;
                                                var T118 = c.A2;
                                                // The guard stops C# from throwing on a zero
                                                // divisor. It also special-cases 0x80000000 / -1,
                                                // which raises OverflowException in C#, by setting
                                                // LO = 0x80000000 and HI = 0. In the Break checks
                                                // that follow, A2 is nonzero here, so the first is
                                                // not taken; A2 = -1 with a dividend of 0x80000000
                                                // reaches the second.
                                                if (T118 != 0)
                                                {
                                                    if (T117 == 0x80000000 && T118 == 0xFFFFFFFF)
                                                    {
                                                        c.LO = 0x80000000;
                                                        c.HI = 0;
                                                    }
                                                    else
                                                    {
                                                        c.LO = (uint)((int)T117 / (int)T118);
                                                        c.HI = (uint)((int)T117 % (int)T118);
                                                    }
                                                }
                                                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, T117, T118, true);
                                                if (c.A2 == 0)
                                                {
                                                    Bios.Break(c, m);
                                                }
                                                c.At = 0xFFFFFFFF; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                                if (c.A2 != c.At)
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                }
                                                else
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                    if (c.V0 == c.At)
                                                    {
                                                        Bios.Break(c, m);
                                                    }
                                                }
                                                // The quotient LO becomes the first vector word. The
                                                // same divide sequence then repeats for the +4
                                                // difference (SP+0x2C minus S1-0x10) and the +8
                                                // difference (SP+0x30 minus S1-0xC).
                                                c.V0 = c.LO;
                                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                                memory.WriteU32(c.SP + 0x18, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
                                                c.V0 = memory.ReadU32(c.SP + 0x2C); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x2C, c.V0);
                                                c.V1 = memory.ReadU32(c.S1 - 0x10); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 0x10u, c.V1);
                                                var T119 = c.V0;
                                                var T120 = c.V1;
                                                c.V0 = T119 - T120;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T119, T120);
                                                var T121 = c.V0;
                                                c.V0 = c.V0 << 6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, T121);
                                                var T122 = c.V0;
                                                var T123 = c.A2;
                                                if (T123 != 0)
                                                {
                                                    if (T122 == 0x80000000 && T123 == 0xFFFFFFFF)
                                                    {
                                                        c.LO = 0x80000000;
                                                        c.HI = 0;
                                                    }
                                                    else
                                                    {
                                                        c.LO = (uint)((int)T122 / (int)T123);
                                                        c.HI = (uint)((int)T122 % (int)T123);
                                                    }
                                                }
                                                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, T122, T123, true);
                                                if (c.A2 == 0)
                                                {
                                                    Bios.Break(c, m);
                                                }
                                                c.At = 0xFFFFFFFF; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                                if (c.A2 != c.At)
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                }
                                                else
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                    if (c.V0 == c.At)
                                                    {
                                                        Bios.Break(c, m);
                                                    }
                                                }
                                                c.V0 = c.LO;
                                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                                memory.WriteU32(c.SP + 0x1C, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
                                                c.V0 = memory.ReadU32(c.SP + 0x30); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x30, c.V0);
                                                c.V1 = memory.ReadU32(c.S1 - 0xC); // lw
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 - 0xCu, c.V1);
                                                var T124 = c.V0;
                                                var T125 = c.V1;
                                                c.V0 = T124 - T125;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, T124, T125);
                                                var T126 = c.V0;
                                                c.V0 = c.V0 << 6;
                                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, T126);
                                                var T127 = c.V0;
                                                var T128 = c.A2;
                                                if (T128 != 0)
                                                {
                                                    if (T127 == 0x80000000 && T128 == 0xFFFFFFFF)
                                                    {
                                                        c.LO = 0x80000000;
                                                        c.HI = 0;
                                                    }
                                                    else
                                                    {
                                                        c.LO = (uint)((int)T127 / (int)T128);
                                                        c.HI = (uint)((int)T127 % (int)T128);
                                                    }
                                                }
                                                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, T127, T128, true);
                                                if (c.A2 == 0)
                                                {
                                                    Bios.Break(c, m);
                                                }
                                                c.At = 0xFFFFFFFF; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                                if (c.A2 != c.At)
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                }
                                                else
                                                {
                                                    c.At = 0x80000000; // li
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                    if (c.V0 == c.At)
                                                    {
                                                        Bios.Break(c, m);
                                                    }
                                                }
                                                c.V0 = c.LO;
                                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                                                // S6 is set to &SP+0x18 after the third quotient has
                                                // been computed, so the vector pointer is valid only
                                                // once all three words are in place.
                                                var T129 = c.SP;
                                                c.S6 = c.SP + 0x18;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 0x18, c.S6, T129);
                                                memory.WriteU32(c.SP + 0x20, c.V0); // sw
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
                                            }
                                        }
                                        // When the second Anim_GetPos output n is positive, S2
                                        // becomes S2 % n, the signed remainder in HI, whose sign
                                        // follows S2. Because n > 0, neither Break is taken.
                                        // Example: S2 = 1000 and n = 256 give 232.
                                        c.V0 = memory.ReadU32(c.SP + 0x3C); // lw
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3C, c.V0);
                                        if ((int)c.V0 > 0)
                                        {
                                            var T130 = c.S2;
                                            var T131 = c.V0;
                                            if (T131 != 0)
                                            {
                                                if (T130 == 0x80000000 && T131 == 0xFFFFFFFF)
                                                {
                                                    c.LO = 0x80000000;
                                                    c.HI = 0;
                                                }
                                                else
                                                {
                                                    c.LO = (uint)((int)T130 / (int)T131);
                                                    c.HI = (uint)((int)T130 % (int)T131);
                                                }
                                            }
                                            if (Pgxp.CpuTracking) PgxpCpu.Div(18, 2, c.HI, c.LO, T130, T131, true);
                                            if (c.V0 == 0)
                                            {
                                                Bios.Break(c, m);
                                            }
                                            c.At = 0xFFFFFFFF; // li
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                            if (c.V0 != c.At)
                                            {
                                                c.At = 0x80000000; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                            }
                                            else
                                            {
                                                c.At = 0x80000000; // li
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                                if (c.S2 == c.At)
                                                {
                                                    Bios.Break(c, m);
                                                }
                                            }
                                            c.S2 = c.HI;
                                            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(18, c.S2, c.HI);
                                        }
                                        // S2 is then shifted right 3, arithmetically, whether or
                                        // not the remainder was applied. Example: 232 becomes 29.
                                        // With n <= 0 only this shift applies.
                                        var T132 = c.S2;
                                        c.S2 = (uint)((int)c.S2 >> 3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 3, c.S2, T132);
                                    }
                                    // The type byte is tested again. For types 4..35 with a null
                                    // animation pointer, addObject is cleared, so such entries are
                                    // never forwarded. Every path that reaches the call sets A0 to
                                    // the entry.
                                    c.V0 = memory.ReadU8(c.S1); // lbu
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    var T133 = c.V0;
                                    c.V0 = c.V0 - 0x4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x4, c.V0, T133);
                                    var T134 = c.V0;
                                    c.V0 = (uint)(c.V0 < 0x20 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x20, c.V0, T134);
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                    if (c.V0 != 0)
                                    {
                                        if (c.S4 == 0)
                                        {
                                            addObject = false;
                                        }
                                        else
                                        {
                                            c.A0 = c.S5;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        }
                                    }
                                }
                            }
                            // Add call arguments: A0 is the entry, A1 is S2, A2 is S6 (the vector
                            // pointer, or 0), A3 is S3 (level 0..0x80), and the saved incoming A0
                            // and A1 go in the stack slots at SP+0x10 and SP+0x14. Those slots
                            // were also used for the Anim_GetPos arguments, so they are rewritten
                            // before every add call.
                            if (addObject)
                            {
                                c.A1 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                c.T0 = memory.ReadU32(c.SP + 0x78); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x78, c.T0);
                                c.A2 = c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
                                memory.WriteU32(c.SP + 0x10, c.T0); // sw
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x10, c.T0);
                                c.T0 = memory.ReadU32(c.SP + 0x7C); // lw
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x7C, c.T0);
                                c.A3 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                                memory.WriteU32(c.SP + 0x14, c.T0); // sw
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x14, c.T0);
                                c.RA = 0x8007DCC4; // li
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AudioTrk_AddCustomObject__FP9AudioElemiP8coorddefiP8Car_tObji(c, m);
                            }
                            // Moves to the next entry: S1 and S5 both step by 0x18, so S1 stays
                            // 0x14 past S5, and the index S7 rises by 1.
                            var T135 = c.S1;
                            c.S1 = c.S1 + 0x18;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 0x18, c.S1, T135);
                            var T136 = c.S5;
                            c.S5 = c.S5 + 0x18;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 0x18, c.S5, T136);
                            var T137 = c.S7;
                            c.S7 = c.S7 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, T137);
                        }
                    }
                }
            }
        }
        // Single exit point. Restores RA, FP and S7..S0 from the frame, so the early exits at each
        // gate and the normal loop exit all return these registers as the caller had them.
        c.RA = memory.ReadU32(c.SP + 0x74); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x74, c.RA);
        c.FP = memory.ReadU32(c.SP + 0x70); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x70, c.FP);
        c.S7 = memory.ReadU32(c.SP + 0x6C); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x6C, c.S7);
        c.S6 = memory.ReadU32(c.SP + 0x68); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x68, c.S6);
        c.S5 = memory.ReadU32(c.SP + 0x64); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x64, c.S5);
        c.S4 = memory.ReadU32(c.SP + 0x60); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x60, c.S4);
        c.S3 = memory.ReadU32(c.SP + 0x5C); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x5C, c.S3);
        c.S2 = memory.ReadU32(c.SP + 0x58); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x58, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0x54); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x54, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0x50); // lw
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x50, c.S0);
        var T138 = c.SP;
        // Popping exactly the 120 bytes reserved at entry returns SP to its value on entry. This
        // holds because every write in between used SP only as a base.
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, T138);
    }
}
