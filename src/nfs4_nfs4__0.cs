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
        PSMemory s = (PSMemory) m;
        {
            c.V0 = s.ReadU32(c.GP + 0x1324);
            // Each operation is mirrored into Pgxp only when CPU tracking is on, with the same
            // register numbers and values.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 2, addr: c.GP + 0x1324, value: c.V0);
        }
        uint a0 = c.SP;
        // Frame of 0x30 bytes holds RA and S0 to S5, which are restored below on both paths.
        c.SP = c.SP - 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(rt: 29, rs: 29, imm: -0x30, value: c.SP, source: a0);
        {
            s.WriteU32(c.SP + 0x28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 31, addr: c.SP + 0x28, value: c.RA);
        }
        {
            s.WriteU32(c.SP + 0x24, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 21, addr: c.SP + 0x24, value: c.S5);
        }
        {
            s.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 20, addr: c.SP + 0x20, value: c.S4);
        }
        {
            s.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 19, addr: c.SP + 0x1C, value: c.S3);
        }
        {
            s.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 18, addr: c.SP + 0x18, value: c.S2);
        }
        {
            s.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 17, addr: c.SP + 0x14, value: c.S1);
        }
        // The word at GP+0x1324 doubles as the "stars exist" flag. It is the first block reserved
        // below, so a nonzero value skips all setup and goes straight to the register restore.
        if (c.V0 != 0) {
            {
                s.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 16, addr: c.SP + 0x10, value: c.S0);
            }
        } else {
            {
                s.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 16, addr: c.SP + 0x10, value: c.S0);
            }
            {
                c.S4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 20, rs: 0, value: c.S4);
            }
            {
                // RA is set to the guest address after each call, so the callee sees the return
                // address it would have on the guest.
                c.RA = 0x800D0444;
                if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
            }
            random(c, m);
            {
                c.V1 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.GP + 0x1338, value: c.V1);
            }
            {
                c.A0 = s.ReadU32(c.V1 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 4, addr: c.V1 + 0x5C, value: c.A0);
            }
            {
                // Keeps the value random returned before reseeding, so seedrandom can be given it
                // again at the end. The seeded run used for the stars then does not replace the
                // caller's random state.
                c.S5 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 21, rs: 2, value: c.S5);
            }
            {
                c.RA = 0x800D0458;
                if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
            }
            // Reseeds from the word at [GP+0x1338]+0x5C, so the star layout depends only on that
            // value.
            seedrandom(c, m);
            {
                c.A0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(reg: 4, value: c.A0);
            }
            {
                c.V0 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 2, addr: c.GP + 0x1338, value: c.V0);
            }
            uint as4 = c.A0;
            // First reservememadr argument is 0x80140000 - 0x1498 = 0x8013EB68. The third
            // argument, A2, is 0.
            c.A0 = c.A0 - 0x1498;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(rt: 4, rs: 4, imm: -0x1498, value: c.A0, source: as4);
            {
                c.A1 = s.ReadU32(c.V0 + 0x44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 5, addr: c.V0 + 0x44, value: c.A1);
            }
            {
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 6, rs: 20, value: c.A2);
            }
            uint aa6 = c.A1;
            // Position table size is count * 8: three 16-bit coordinates per star, with the last
            // two bytes of each entry not written here.
            c.A1 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 5, rt: 5, sa: 3, value: c.A1, source: aa6);
            {
                c.RA = 0x800D0474;
                if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
            }
            reservememadr(c, m);
            {
                c.A0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(reg: 4, value: c.A0);
            }
            {
                c.V1 = s.ReadU32(c.GP + 0x1338);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.GP + 0x1338, value: c.V1);
            }
            uint af6 = c.A0;
            c.A0 = c.A0 + 0x7068;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(rt: 4, rs: 4, imm: 0x7068, value: c.A0, source: af6);
            {
                c.A1 = s.ReadU32(c.V1 + 0x44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 5, addr: c.V1 + 0x44, value: c.A1);
            }
            {
                c.A2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 6, rs: 20, value: c.A2);
            }
            {
                // Records the first reservememadr result, returned in V0, as the 8-byte-per-star
                // position table. Written only after that call, so a second entry to this method
                // skips setup.
                s.WriteU32(c.GP + 0x1324, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 2, addr: c.GP + 0x1324, value: c.V0);
            }
            uint b07 = c.A1;
            // Colour table size is count * 4.
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 5, rt: 5, sa: 2, value: c.A1, source: b07);
            {
                c.RA = 0x800D0494;
                if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
            }
            reservememadr(c, m);
            {
                // Second block: one 4-byte colour word per star, indexed by i * 4.
                s.WriteU32(c.GP + 0x1328, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 2, addr: c.GP + 0x1328, value: c.V0);
            }
            for (; ; ) {
                // Interrupts are polled once per star so a large count does not hold off pending
                // interrupts.
                Interrupts.Poll(c, m);
                {
                    c.V0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 2, addr: c.GP + 0x1338, value: c.V0);
                }
                {
                    c.V0 = s.ReadU32(c.V0 + 0x44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 2, addr: c.V0 + 0x44, value: c.V0);
                }
                uint cb1 = c.S4;
                uint cb2 = c.V0;
                // The star count at [GP+0x1338]+0x44 is reread every pass and compared signed. A
                // count of zero or less reserves zero-sized blocks and writes no stars.
                c.V0 = (int) cb1 < (int) cb2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(rd: 2, rs: 20, rt: 2, value: c.V0, x: cb1, y: cb2);
                if (c.V0 == 0) {
                    break;
                }
                {
                    c.RA = 0x800D04BC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                random(c, m);
                uint ab8 = c.V0;
                // First angle, kept to its low 16 bits in S3 and used for the turn around the
                // vertical.
                c.S3 = c.V0 & 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(rt: 19, rs: 2, imm: 0xFFFF, value: c.S3, source: ab8);
                {
                    c.RA = 0x800D04C4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                random(c, m);
                {
                    c.A0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 4, addr: c.GP + 0x1338, value: c.A0);
                }
                {
                    c.V1 = s.ReadU32(c.A0 + 0x4C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.A0 + 0x4C, value: c.V1);
                }
                {
                    c.S0 = s.ReadU32(c.A0 + 0x48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 16, addr: c.A0 + 0x48, value: c.S0);
                }
                uint ei8 = c.V1;
                uint ej8 = c.S0;
                c.V1 = ei8 - ej8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(rd: 3, rs: 3, rt: 16, value: c.V1, x: ei8, y: ej8);
                uint ek8 = c.V0;
                // Remainder of an unsigned division by (word at +0x4C minus word at +0x48), added
                // back to +0x48, gives a value in [lo, hi). For example, random 1000 with lo 100
                // and hi 400 gives 1000 % 300 = 100, then 200. When hi equals lo the divisor is
                // zero: LO and HI keep their old values and Bios.Break runs.
                uint el8 = c.V1;
                if (el8 != 0) {
                    c.LO = ek8 / el8;
                    c.HI = ek8 % el8;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, ek8, el8, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(rd: 3, value: c.V1, source: c.HI);
                uint em8 = c.S0;
                uint en8 = c.V1;
                c.S0 = em8 + en8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 16, rs: 16, rt: 3, value: c.S0, x: em8, y: en8);
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 16, value: c.A0);
                }
                {
                    c.RA = 0x800D0500;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                fixedsin(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 2, value: c.A0);
                }
                {
                    c.A1 = 0x3E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 5, value: c.A1);
                }
                {
                    c.RA = 0x800D050C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                // Height is sin(distance draw) scaled by 0x3E8 (1000), kept in S2 for offset +2.
                fixedmult(c, m);
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 16, value: c.A0);
                }
                {
                    c.S2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 18, rs: 2, value: c.S2);
                }
                {
                    c.RA = 0x800D0518;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                fixedcos(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 2, value: c.A0);
                }
                {
                    c.A1 = 0x3E8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 5, value: c.A1);
                }
                {
                    c.RA = 0x800D0524;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                // Horizontal radius is cos(distance draw) times 1000, kept in S1 and used for both
                // offset +0 and offset +4.
                fixedmult(c, m);
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 19, value: c.A0);
                }
                {
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 17, rs: 2, value: c.S1);
                }
                {
                    c.RA = 0x800D0530;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                fixedsin(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 2, value: c.A0);
                }
                {
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 5, rs: 17, value: c.A1);
                }
                {
                    c.RA = 0x800D053C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                // Offset +0 gets sin(angle) * radius and offset +4 gets cos(angle) * radius.
                // Together with the height these place the star at a spherical direction.
                fixedmult(c, m);
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 19, value: c.A0);
                }
                {
                    // The table base is reloaded from GP+0x1324 because V1 does not survive the
                    // fixedmult call.
                    c.V1 = s.ReadU32(c.GP + 0x1324);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.GP + 0x1324, value: c.V1);
                }
                uint ek9 = c.S4;
                // S0 is reused as the byte offset i * 8. It is held in a saved register so it
                // survives the fixedcos and fixedmult calls before the +4 store.
                c.S0 = c.S4 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 16, rt: 20, sa: 3, value: c.S0, source: ek9);
                uint eo8 = c.S0;
                uint ep8 = c.V1;
                c.V1 = eo8 + ep8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 3, rs: 16, rt: 3, value: c.V1, x: eo8, y: ep8);
                {
                    s.WriteU16(c.V1, (ushort) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(reg: 2, addr: c.V1, value: c.V0);
                }
                {
                    s.WriteU16(c.V1 + 0x2, (ushort) c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(reg: 18, addr: c.V1 + 0x2, value: c.S2);
                }
                {
                    c.RA = 0x800D0558;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                fixedcos(c, m);
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 2, value: c.A0);
                }
                {
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 5, rs: 17, value: c.A1);
                }
                {
                    c.RA = 0x800D0564;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                fixedmult(c, m);
                {
                    c.V1 = s.ReadU32(c.GP + 0x1324);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.GP + 0x1324, value: c.V1);
                }
                uint eq8 = c.S0;
                uint er8 = c.V1;
                c.S0 = eq8 + er8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 16, rs: 16, rt: 3, value: c.S0, x: eq8, y: er8);
                {
                    s.WriteU16(c.S0 + 0x4, (ushort) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(reg: 2, addr: c.S0 + 0x4, value: c.V0);
                }
                {
                    c.RA = 0x800D0578;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
                }
                random(c, m);
                {
                    c.A0 = s.ReadU32(c.GP + 0x1338);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 4, addr: c.GP + 0x1338, value: c.A0);
                }
                {
                    c.V1 = s.ReadU32(c.A0 + 0x54);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 3, addr: c.A0 + 0x54, value: c.V1);
                }
                {
                    c.A0 = s.ReadU32(c.A0 + 0x50);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 4, addr: c.A0 + 0x50, value: c.A0);
                }
                uint es8 = c.V1;
                uint et8 = c.A0;
                c.V1 = es8 - et8;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(rd: 3, rs: 3, rt: 4, value: c.V1, x: es8, y: et8);
                uint eu8 = c.V0;
                uint ev8 = c.V1;
                // Same [lo, hi) draw as the distance, using the words at +0x54 and +0x50. The
                // result becomes one byte value copied into three channels.
                if (ev8 != 0) {
                    c.LO = eu8 / ev8;
                    c.HI = eu8 % ev8;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, eu8, ev8, false);
                if (c.V1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(rd: 3, value: c.V1, source: c.HI);
                uint ew8 = c.S4;
                // The colour slot offset is taken from the index before S4 is incremented two
                // steps later.
                c.A1 = c.S4 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 5, rt: 20, sa: 2, value: c.A1, source: ew8);
                {
                    c.V0 = s.ReadU32(c.GP + 0x1328);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 2, addr: c.GP + 0x1328, value: c.V0);
                }
                uint ex8 = c.S4;
                c.S4 = c.S4 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(rt: 20, rs: 20, imm: 0x1, value: c.S4, source: ex8);
                uint ey8 = c.A1;
                uint ez8 = c.V0;
                c.A1 = ey8 + ez8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 5, rs: 5, rt: 2, value: c.A1, x: ey8, y: ez8);
                uint f08 = c.A0;
                uint f18 = c.V1;
                c.A0 = f08 + f18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(rd: 4, rs: 4, rt: 3, value: c.A0, x: f08, y: f18);
                uint f28 = c.A0;
                // Grey packing is (b << 16) | (b << 8) | b, so b = 0x40 gives 0x404040. The three
                // bytes are equal only while b fits in 8 bits; a larger b spills into the next
                // channel.
                c.V0 = c.A0 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 2, rt: 4, sa: 16, value: c.V0, source: f28);
                uint f38 = c.A0;
                c.V1 = c.A0 << 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(rd: 3, rt: 4, sa: 8, value: c.V1, source: f38);
                uint f48 = c.V0;
                uint f58 = c.V1;
                c.V0 = f48 | f58;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(type: 2, rd: 2, rs: 3, value: c.V0, x: f48, y: f58);
                uint f68 = c.V0;
                uint f78 = c.A0;
                c.V0 = f68 | f78;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(type: 2, rd: 2, rs: 4, value: c.V0, x: f68, y: f78);
                {
                    s.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(reg: 2, addr: c.A1, value: c.V0);
                }
            }
            {
                // Restores the earlier random state saved in S5.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(rd: 4, rs: 21, value: c.A0);
            }
            {
                c.RA = 0x800D05D8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(reg: 31, value: c.RA);
            }
            seedrandom(c, m);
        }
        {
            c.RA = s.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 31, addr: c.SP + 0x28, value: c.RA);
        }
        {
            c.S5 = s.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 21, addr: c.SP + 0x24, value: c.S5);
        }
        {
            c.S4 = s.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 20, addr: c.SP + 0x20, value: c.S4);
        }
        {
            c.S3 = s.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 19, addr: c.SP + 0x1C, value: c.S3);
        }
        {
            c.S2 = s.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 18, addr: c.SP + 0x18, value: c.S2);
        }
        {
            c.S1 = s.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 17, addr: c.SP + 0x14, value: c.S1);
        }
        {
            c.S0 = s.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(reg: 16, addr: c.SP + 0x10, value: c.S0);
        }
        uint f98 = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(rt: 29, rs: 29, imm: 0x30, value: c.SP, source: f98);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1465)]
    public static unsafe void Sky_KillStars__Fv(CpuContext c, IMemory m) {
        // A hook in slot 1465 fully replaces star removal; the original is called only when no
        // hook is installed.
        Action<CpuContext, IMemory> f9 = __HookSlots[1465];
        if (f9 is not null) {
            f9(c, m);

            return;
        }
        Sky_KillStars__Fv_Orig(c, m);
    }
}
