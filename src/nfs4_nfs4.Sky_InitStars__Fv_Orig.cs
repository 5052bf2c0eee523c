/*
 * Builds two star tables, but only when the pointer at GP+0x1324 is still zero. In that case it
 * seeds the random generator from the structure pointed to by GP+0x1338, reserves two arrays sized
 * by that structure's count at +0x44, and fills one 8-byte entry and one 32-bit word per index.
 * Each entry's three halfwords come from fixedsin, fixedcos and fixedmult applied to two random
 * angles at a scale of 1000. Each word repeats a random value, drawn from a configured range, into
 * three bytes. When Pgxp.CpuTracking is on, every emulated register and memory operation is
 * mirrored into PgxpCpu, and Sky_KillStars__Fv runs a hook from slot 1465 in place of its Orig
 * version when one is registered.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void Sky_InitStars__Fv_Orig(CpuContext c, IMemory m) {
        // The IMemory is cast to PSMemory for the typed reads and writes below, so passing any
        // other non-null IMemory implementation throws InvalidCastException here.
        PSMemory s = (PSMemory) m;
        {
            // The word at GP+0x1324 also acts as the "already built" flag. Once built, it holds
            // the first array's address, so any nonzero value skips all the work below and only
            // the register save and restore run.
            c.V0 = s.ReadU32(c.GP + 0x1324);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1324, c.V0);
        }
        // The 0x30-byte frame holds RA and S5 down to S0 at offsets 0x28 down to 0x10. The
        // epilogue reloads from the same offsets, so both lists must be kept in step.
        uint a0 = c.SP;
        c.SP = c.SP - 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x30, c.SP, a0);
        {
            s.WriteU32(c.SP + 0x28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
        }
        {
            s.WriteU32(c.SP + 0x24, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x24, c.S5);
        }
        {
            s.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20, c.S4);
        }
        {
            s.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
        }
        {
            s.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        }
        {
            s.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        }
        // S0 is stored in both branches, so the epilogue's reload from SP+0x10 is valid on either
        // path.
        if (c.V0 != 0) {
            {
                s.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
        } else {
            {
                s.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            {
                // S4 is the loop index for both arrays. It is also the third argument (A2 = 0)
                // passed to each reservememadr call.
                c.S4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            }
            {
                // RA is set to the emulated return address before each call, so the callee sees
                // the value a jal at that point would leave.
                c.RA = 0x800D0444;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            // This first random draw is kept in S5 and handed back to seedrandom after the loop.
            // The sequence is therefore reseeded from it, rather than left on the seed taken from
            // +0x5C.
            random(c, m);
            {
                c.V1 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x1338, c.V1);
            }
            {
                // The seed used for the star draws is read from offset 0x5C of the structure at
                // GP+0x1338.
                c.A0 = s.ReadU32(c.V1 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 0x5C, c.A0);
            }
            {
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
            }
            {
                c.RA = 0x800D0458;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            seedrandom(c, m);
            {
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            {
                // V0 loaded here only feeds the size argument; the reservememadr call replaces V0
                // with its result.
                c.V0 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1338, c.V0);
            }
            uint as4 = c.A0;
            c.A0 = c.A0 - 0x1498;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x1498, c.A0, as4);
            {
                c.A1 = s.ReadU32(c.V0 + 0x44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 0x44, c.A1);
            }
            {
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            }
            uint aa6 = c.A1;
            // The size argument is count << 3, which is eight bytes per entry: a count of 100
            // reserves 800 bytes.
            c.A1 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, aa6);
            {
                c.RA = 0x800D0474;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            // reservememadr returns the block address in V0. It is stored to GP+0x1324 below,
            // which also sets the flag checked at entry.
            reservememadr(c, m);
            {
                c.A0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            {
                c.V1 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x1338, c.V1);
            }
            uint af6 = c.A0;
            c.A0 = c.A0 + 0x7068;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x7068, c.A0, af6);
            {
                c.A1 = s.ReadU32(c.V1 + 0x44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 0x44, c.A1);
            }
            {
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            }
            {
                // The first block's address is saved before the second call can overwrite V0.
                s.WriteU32(c.GP + 0x1324, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1324, c.V0);
            }
            uint b07 = c.A1;
            // The second block is count << 2 bytes, one 32-bit word per index. Its address is
            // stored to GP+0x1328.
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, b07);
            {
                c.RA = 0x800D0494;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            reservememadr(c, m);
            {
                s.WriteU32(c.GP + 0x1328, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0x1328, c.V0);
            }
            // The loop runs while (int)S4 < count, re-reading the count from +0x44 on each pass. A
            // count of zero, or one that is negative as a signed value, skips the loop and leaves
            // both blocks unfilled.
            for (; ; ) {
                Interrupts.Poll(c, m);
                {
                    c.V0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1338, c.V0);
                }
                {
                    c.V0 = s.ReadU32(c.V0 + 0x44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44, c.V0);
                }
                uint cb1 = c.S4;
                uint cb2 = c.V0;
                // The comparison is signed, so a count with the top bit set reads as negative and
                // ends the loop at once.
                c.V0 = (int) cb1 < (int) cb2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, cb1, cb2);
                if (c.V0 == 0) {
                    break;
                }
                {
                    c.RA = 0x800D04BC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                random(c, m);
                uint ab8 = c.V0;
                // S3 keeps the low 16 bits of a random value, so 0x12345678 gives 0x5678. S3 is
                // the angle fed to the second fixedsin/fixedcos pair.
                c.S3 = c.V0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 2, 0xFFFF, c.S3, ab8);
                {
                    c.RA = 0x800D04C4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                random(c, m);
                {
                    c.A0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1338, c.A0);
                }
                {
                    c.V1 = s.ReadU32(c.A0 + 0x4C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x4C, c.V1);
                }
                {
                    c.S0 = s.ReadU32(c.A0 + 0x48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0 + 0x48, c.S0);
                }
                uint ei8 = c.V1;
                uint ej8 = c.S0;
                // The first angle is S0 = min + (random % (max - min)), with min at +0x48 and max
                // at +0x4C. For example, min 100, max 400 and random 1234 give 100 + 1234 % 300 =
                // 134. The division is unsigned.
                c.V1 = ei8 - ej8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, ei8, ej8);
                uint ek8 = c.V0;
                uint el8 = c.V1;
                // On a zero range, LO and HI are left unchanged and Bios.Break is raised. If Break
                // returns, the sum below uses whatever HI held before.
                if (el8 != 0) {
                    c.LO = ek8 / el8;
                    c.HI = ek8 % el8;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, ek8, el8, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                uint em8 = c.S0;
                uint en8 = c.V1;
                c.S0 = em8 + en8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, em8, en8);
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                {
                    c.RA = 0x800D0500;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // This yields S2 = fixedmult(fixedsin(S0), 1000), and the next pair yields S1 =
                // fixedmult(fixedcos(S0), 1000). S1 then scales both results taken from angle S3.
                fixedsin(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
                {
                    c.A1 = 0x3E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                {
                    c.RA = 0x800D050C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                {
                    c.S2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                }
                {
                    c.RA = 0x800D0518;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedcos(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
                {
                    c.A1 = 0x3E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                {
                    c.RA = 0x800D0524;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                {
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                }
                {
                    c.RA = 0x800D0530;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedsin(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
                {
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                }
                {
                    c.RA = 0x800D053C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                // Halfword 0 of the entry gets fixedmult(fixedsin(S3), S1) and halfword 2 gets S2,
                // while halfword 4 gets fixedmult(fixedcos(S3), S1) below. Only the low 16 bits of
                // each result are kept, and bytes 6 and 7 of the entry are not written here.
                fixedmult(c, m);
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                {
                    c.V1 = s.ReadU32(c.GP + 0x1324);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x1324, c.V1);
                }
                uint ek9 = c.S4;
                // The entry address is the GP+0x1324 pointer plus S4*8. S0 keeps S4*8 so the same
                // offset can be reused for halfword 4 after the next calls.
                c.S0 = c.S4 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 3, c.S0, ek9);
                uint eo8 = c.S0;
                uint ep8 = c.V1;
                c.V1 = eo8 + ep8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, eo8, ep8);
                {
                    s.WriteU16(c.V1, (ushort) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                }
                {
                    s.WriteU16(c.V1 + 0x2, (ushort) c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.V1 + 0x2, c.S2);
                }
                {
                    c.RA = 0x800D0558;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedcos(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
                {
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                }
                {
                    c.RA = 0x800D0564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                {
                    // The base pointer is re-read because V1 is not kept across the fixedcos and
                    // fixedmult calls.
                    c.V1 = s.ReadU32(c.GP + 0x1324);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x1324, c.V1);
                }
                uint eq8 = c.S0;
                uint er8 = c.V1;
                c.S0 = eq8 + er8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, eq8, er8);
                {
                    s.WriteU16(c.S0 + 0x4, (ushort) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x4, c.V0);
                }
                {
                    c.RA = 0x800D0578;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                }
                random(c, m);
                {
                    c.A0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x1338, c.A0);
                }
                {
                    // The value for the second array is min + random % (max - min), with min at
                    // +0x50 and max at +0x54. A zero range gives the same Break behaviour as
                    // above.
                    c.V1 = s.ReadU32(c.A0 + 0x54);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x54, c.V1);
                }
                {
                    c.A0 = s.ReadU32(c.A0 + 0x50);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 0x50, c.A0);
                }
                uint es8 = c.V1;
                uint et8 = c.A0;
                c.V1 = es8 - et8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, es8, et8);
                uint eu8 = c.V0;
                uint ev8 = c.V1;
                if (ev8 != 0) {
                    c.LO = eu8 / ev8;
                    c.HI = eu8 % ev8;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, eu8, ev8, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                uint ew8 = c.S4;
                // The word address, the GP+0x1328 pointer plus S4*4, is built from the index
                // before S4 is incremented. That increment is the loop's only step.
                c.A1 = c.S4 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 2, c.A1, ew8);
                {
                    c.V0 = s.ReadU32(c.GP + 0x1328);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x1328, c.V0);
                }
                uint ex8 = c.S4;
                c.S4 = c.S4 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 0x1, c.S4, ex8);
                uint ey8 = c.A1;
                uint ez8 = c.V0;
                c.A1 = ey8 + ez8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, ey8, ez8);
                uint f08 = c.A0;
                uint f18 = c.V1;
                c.A0 = f08 + f18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, f08, f18);
                uint f28 = c.A0;
                // The value is copied into bits 0-7, 8-15 and 16-23, so 0x80 becomes 0x00808080.
                // Values above 0xFF make the copies overlap: 0x180 gives 0x01818180.
                c.V0 = c.A0 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, f28);
                uint f38 = c.A0;
                c.V1 = c.A0 << 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 8, c.V1, f38);
                uint f48 = c.V0;
                uint f58 = c.V1;
                c.V0 = f48 | f58;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, f48, f58);
                uint f68 = c.V0;
                uint f78 = c.A0;
                c.V0 = f68 | f78;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, f68, f78);
                {
                    s.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
            }
            {
                // After the loop, the draw saved in S5 is passed to seedrandom.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            }
            {
                c.RA = 0x800D05D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }
            seedrandom(c, m);
        }
        {
            // The epilogue restores the saved registers from the offsets used at entry and pops
            // the frame, on both the skipped path and the built path.
            c.RA = s.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
        }
        {
            c.S5 = s.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x24, c.S5);
        }
        {
            c.S4 = s.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20, c.S4);
        }
        {
            c.S3 = s.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        }
        {
            c.S2 = s.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        }
        {
            c.S1 = s.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        }
        {
            c.S0 = s.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        }
        uint f98 = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, f98);
    }
    /// <summary>
    /// When __HookSlots[1465] holds a delegate, only that delegate runs and Sky_KillStars__Fv_Orig
    /// is not called. Otherwise the call falls through to Sky_KillStars__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1465)]
    public static unsafe void Sky_KillStars__Fv(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> f9 = __HookSlots[1465];
        if (f9 is not null) {
            f9(c, m);

            return;
        }
        Sky_KillStars__Fv_Orig(c, m);
    }
}
