/*
 * Fills a texture shape-info record from a shape header and places the image in VRAM at an offset.
 * It runs as a register-level routine over CpuContext and PSMemory, and mirrors every register
 * operation to PgxpCpu when Pgxp.CpuTracking is on. The shape comes from shapepointer; when bit 7
 * of its first byte is set, the data after its 16-byte header goes through func_800E4C10 and
 * func_800E4B28 into a block from reservememadr, and that block is purged at the end. The header
 * then yields a CLUT id, a vramfxya call, copied fields, a depth from shapedepth, a packed page
 * word and a CLUT from GetClut_nfs4. Registers A2 and A3 and the caller's fifth stack argument
 * stay in S3, S5 and S6 across all of these calls.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front {
        /// <summary>
        /// Takes its arguments in registers. A0 and A1 go unchanged to shapepointer, and A2 is the
        /// record to fill. A3 is added to the header's second coordinate, and the word at the
        /// caller's SP+16 is added to its first. S0–S6, RA and SP come back as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii_Orig(CpuContext c, IMemory m) {
            // memory is the same object as m, cast to PSMemory for typed reads and writes; the
            // calls still pass m.
            PSMemory memory = (PSMemory) m;
            uint tmp_addr;
            uint acc;
            // tmp_addr and acc hold operand values from before an update, so the PGXP tracker gets
            // both the old and the new values.
            tmp_addr = c.SP;
            // Opens an 88-byte frame. Offsets 56..84 save S0–S6 and RA, and 48 and 52 receive the
            // CLUT coordinates. Offsets 24..40 hold a 20-byte copy of the header, and 16 is the
            // fifth-argument slot for vramfxya.
            c.SP = c.SP - 88;
            // Numbers passed to PgxpCpu are MIPS register indices, such as 29 for SP, 31 for RA
            // and 16–22 for S0–S6.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -88, c.SP, tmp_addr); }
            memory.WriteU32(c.SP + 80, c.S6); if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 80, c.S6); }
            // SP+104 is the caller's SP+16 once the 88-byte frame is taken off, which is the
            // fifth-argument slot under the MIPS calling convention.
            c.S6 = memory.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 104, c.S6); }
            memory.WriteU32(c.SP + 68, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 68, c.S3); }
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
            memory.WriteU32(c.SP + 76, c.S5); if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 76, c.S5); }
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 7, c.S5); }
            memory.WriteU32(c.SP + 84, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 84, c.RA); }
            memory.WriteU32(c.SP + 72, c.S4); if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 72, c.S4); }
            memory.WriteU32(c.SP + 64, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64, c.S2); }
            memory.WriteU32(c.SP + 60, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60, c.S1); }
            memory.WriteU32(c.SP + 56, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56, c.S0); }
            // Zeroing the two CLUT slots matters when the format is 2. Texture_GetClutId is
            // skipped in that case, so vramfxya gets 0 and 0 for them.
            memory.WriteU32(c.SP + 48, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 48, 0); }
            memory.WriteU32(c.SP + 52, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 52, 0); }
            // RA is set to the return site before each call, as a jump-and-link would, so code
            // that reads or saves RA sees that site.
            c.RA = 0x8004F624;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // shapepointer receives the untouched A0 and A1. A zero result skips all the work, and
            // the function returns with the registers restored.
            nfs4_nfs4.shapepointer(c, m);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
            if (c.S2 != 0) {
                // Bit 7 of the first header byte picks the path. It is kept in S4 so the reserved
                // copy can be purged at the end.
                c.V0 = memory.ReadU8(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp_addr = c.V0;
                c.S4 = c.V0 & 128;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(20, 2, 128, c.S4, tmp_addr); }
                // Flag clear: the header is used in place, so S1 and S2 are the same address.
                if (c.S4 == 0) {
                    tmp_addr = c.S2;
                    c.S0 = c.S2 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 18, 16, c.S0, tmp_addr); }
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
                } else {
                    // Flag set: the data after the header goes to func_800E4C10. Its V0 plus 16
                    // bytes for the header is the size requested from reservememadr, with A2 = 0.
                    tmp_addr = c.S2;
                    c.S0 = c.S2 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 18, 16, c.S0, tmp_addr); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 0x8004F64C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.func_800E4C10(c, m);
                    c.A0 = 0x80010000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    tmp_addr = c.A0;
                    c.A0 = c.A0 + 10232;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 10232, c.A0, tmp_addr); }
                    tmp_addr = c.V0;
                    c.A1 = c.V0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, 16, c.A1, tmp_addr); }
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                    c.RA = 0x8004F660;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.reservememadr(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                    // blockmove is called with the shape, the new block and 16, the same length as
                    // the header skipped at S0.
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                    c.A2 = 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.RA = 0x8004F674;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.blockmove(c, m);
                    // func_800E4B28 is given the data after the old header and the area after the
                    // new 16-byte header.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    tmp_addr = c.S1;
                    c.A1 = c.S1 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 16, c.A1, tmp_addr); }
                    c.RA = 0x8004F680;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.func_800E4B28(c, m);
                    // Bit 7 is cleared in the copy, so later reads of that byte, including the one
                    // stored at S3+9, no longer see the flag.
                    c.V0 = memory.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    tmp_addr = c.V0;
                    c.V0 = c.V0 & 127;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 127, c.V0, tmp_addr); }
                    memory.WriteU8(c.S1, (byte) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0); }
                    // The upper 24 bits of a header's first word are a signed offset from the
                    // header. They are rebased so that S1 plus the new offset reaches the same
                    // address as S2 plus the old one. Example: old word 0x00002080, S2 =
                    // 0x80100000 and S1 = 0x80200000 give 32 + S2 − S1 = 0xFFF00020. Shifted left
                    // by 8 that is 0xF0002000, which is then OR'd with the low byte.
                    c.V0 = memory.ReadU32(c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                    c.V1 = memory.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    tmp_addr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, tmp_addr); }
                    tmp_addr = c.S2;
                    acc = c.V0;
                    c.V0 = tmp_addr + acc;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, tmp_addr, acc); }
                    tmp_addr = c.V0;
                    acc = c.S1;
                    c.V0 = tmp_addr - acc;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 17, c.V0, tmp_addr, acc); }
                    tmp_addr = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, tmp_addr); }
                    tmp_addr = c.V1;
                    acc = c.V0;
                    c.V1 = tmp_addr | acc;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_addr, acc); }
                    memory.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
                }
                // The low two bits of the first byte give the format value for Texture_GetClutId.
                // Value 2 skips the CLUT lookup, so S3+4 keeps whatever the caller left there.
                c.V0 = memory.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp_addr = c.V0;
                c.A0 = c.V0 & 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, 3, c.A0, tmp_addr); }
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.A0 == c.V0) {
                    tmp_addr = c.SP;
                    c.A1 = c.SP + 48;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 48, c.A1, tmp_addr); }
                } else {
                    tmp_addr = c.SP;
                    c.A1 = c.SP + 48;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 48, c.A1, tmp_addr); }
                    tmp_addr = c.SP;
                    c.A2 = c.SP + 52;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 52, c.A2, tmp_addr); }
                    c.RA = 0x8004F6D8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Texture_GetClutId gets the format in A0 and writes its results through the
                    // two stack slots in A1 and A2.
                    nfs4_nfs4.Texture_GetClutId__FiPiT1(c, m);
                    c.V1 = memory.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 52, c.V1); }
                    c.V0 = memory.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 48, c.V0); }
                    // Packs the two slot values as (SP+52 << 6) | ((SP+48 >> 4) & 63). For
                    // example, 320 and 480 give 20 | 30720 = 30740. GetClut_nfs4's arguments are
                    // later unpacked the other way.
                    tmp_addr = c.V1;
                    c.V1 = c.V1 << 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 6, c.V1, tmp_addr); }
                    tmp_addr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, tmp_addr); }
                    tmp_addr = c.V0;
                    c.V0 = c.V0 & 63;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, tmp_addr); }
                    tmp_addr = c.V1;
                    acc = c.V0;
                    c.V1 = tmp_addr | acc;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_addr, acc); }
                    memory.WriteU32(c.S3 + 4, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 4, c.V1); }
                }
                // Saves the first 20 bytes of the header at S1 in SP+24..SP+40 before vramfxya
                // runs, so they can be written back afterwards.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.T0 = memory.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S1, c.T0); }
                c.T1 = memory.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S1 + 4, c.T1); }
                c.T2 = memory.ReadU32(c.S1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.S1 + 8, c.T2); }
                c.T3 = memory.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.S1 + 12, c.T3); }
                memory.WriteU32(c.SP + 24, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 24, c.T0); }
                memory.WriteU32(c.SP + 28, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 28, c.T1); }
                memory.WriteU32(c.SP + 32, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 32, c.T2); }
                memory.WriteU32(c.SP + 36, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 36, c.T3); }
                c.T0 = memory.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S1 + 16, c.T0); }
                memory.WriteU32(c.SP + 40, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 40, c.T0); }
                // The word at S1+12 carries two signed 12-bit fields. Bits 0–11 plus S6 go in A1,
                // and bits 12–23 plus S5 go in A2. Example: 0x000C8040 with S6 = 320 and S5 = 0
                // gives A1 = 64 + 320 = 384 and A2 = 200. A field of 0xFFF reads as −1.
                c.A2 = memory.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 12, c.A2); }
                c.A3 = memory.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 48, c.A3); }
                c.V0 = memory.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 52, c.V0); }
                tmp_addr = c.A2;
                c.A1 = c.A2 << 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 6, 20, c.A1, tmp_addr); }
                tmp_addr = c.A1;
                c.A1 = (uint)((int)c.A1 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 20, c.A1, tmp_addr); }
                tmp_addr = c.A1;
                acc = c.S6;
                c.A1 = tmp_addr + acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 22, c.A1, tmp_addr, acc); }
                tmp_addr = c.A2;
                c.A2 = c.A2 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 4, c.A2, tmp_addr); }
                tmp_addr = c.A2;
                c.A2 = (uint)((int)c.A2 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 20, c.A2, tmp_addr); }
                tmp_addr = c.A2;
                acc = c.S5;
                c.A2 = tmp_addr + acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 21, c.A2, tmp_addr, acc); }
                // vramfxya gets the header in A0 and the two positions in A1 and A2. It gets the
                // first CLUT slot in A3 and the second on the stack at SP+16.
                memory.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                c.RA = 0x8004F750;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.vramfxya(c, m);
                // The record's first word points at the shape returned by shapepointer, not at the
                // reserved copy, which is purged below when one was made.
                memory.WriteU32(c.S3, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S3, c.S2); }
                c.V0 = memory.ReadU8(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // S3+12 keeps its own top byte and takes the S1 header word, shifted right
                // logically by 8, in its low 24 bits.
                c.V1 = memory.ReadU32(c.S3 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 12, c.V1); }
                c.A0 = 0xFF000000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                memory.WriteU8(c.S3 + 9, (byte) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 9, c.V0); }
                c.V0 = memory.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                tmp_addr = c.V1;
                acc = c.A0;
                c.V1 = tmp_addr & acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, tmp_addr, acc); }
                tmp_addr = c.V0;
                c.V0 = c.V0 >> 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, tmp_addr); }
                tmp_addr = c.V1;
                acc = c.V0;
                c.V1 = tmp_addr | acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, tmp_addr, acc); }
                memory.WriteU32(c.S3 + 12, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 12, c.V1); }
                // The halfwords at S1+4..S1+10 are copied to S3+16..S3+22, all read after vramfxya
                // has returned.
                c.V0 = memory.ReadU16(c.S1 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 4, c.V0); }
                memory.WriteU16(c.S3 + 16, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 16, c.V0); }
                c.V0 = memory.ReadU16(c.S1 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 6, c.V0); }
                memory.WriteU16(c.S3 + 18, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 18, c.V0); }
                c.V0 = memory.ReadU16(c.S1 + 8); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 8, c.V0); }
                memory.WriteU16(c.S3 + 20, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 20, c.V0); }
                c.V0 = memory.ReadU16(c.S1 + 10); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 10, c.V0); }
                memory.WriteU16(c.S3 + 22, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 22, c.V0); }
                // S3+24 and S3+26 get the same two 12-bit fields as above, sign-extended but
                // without the S6 and S5 offsets. They are taken from S1+12 as it stands after
                // vramfxya.
                c.V0 = memory.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
                tmp_addr = c.V0;
                c.V0 = c.V0 << 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 20, c.V0, tmp_addr); }
                tmp_addr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 20, c.V0, tmp_addr); }
                memory.WriteU16(c.S3 + 24, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 24, c.V0); }
                c.V0 = memory.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 12, c.V0); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                tmp_addr = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, tmp_addr); }
                tmp_addr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 20, c.V0, tmp_addr); }
                memory.WriteU16(c.S3 + 26, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 26, c.V0); }
                c.RA = 0x8004F7D4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // shapedepth is given the header in A0. Its V0 is stored as the byte at S3+8 after
                // the loads below, which leave V0 untouched.
                nfs4_nfs4.shapedepth(c, m);
                // Builds the halfword at S3+28 from S3+9, S3+24 and S3+26 as ((S3+9 & 3) << 7) |
                // ((S3+26 & 256) >> 4) | ((S3+24 & 1023) >> 6) | ((S3+26 & 512) << 2). Example:
                // format 1, 384 and 256 give 128 | 16 | 6 | 0 = 150.
                c.A1 = memory.ReadU32(c.S3 + 4); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 4, c.A1); }
                c.A2 = memory.ReadU8(c.S3 + 9); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                c.A3 = memory.ReadU16(c.S3 + 26); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S3 + 26, c.A3); }
                c.V1 = memory.ReadU16(c.S3 + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 24, c.V1); }
                memory.WriteU8(c.S3 + 8, (byte) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 8, c.V0); }
                // A0 and A1 become the CLUT id unpacked as (id & 63) × 16 and id >> 6, so 30740
                // gives 320 and 480.
                tmp_addr = c.A1;
                c.A0 = c.A1 & 63;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 5, 63, c.A0, tmp_addr); }
                tmp_addr = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, tmp_addr); }
                tmp_addr = c.A1;
                c.A1 = (uint)((int)c.A1 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 6, c.A1, tmp_addr); }
                tmp_addr = c.A2;
                c.A2 = c.A2 & 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 6, 3, c.A2, tmp_addr); }
                tmp_addr = c.A2;
                c.A2 = c.A2 << 7;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 7, c.A2, tmp_addr); }
                tmp_addr = c.A3;
                // Shifting left by 16 and then arithmetically right by 20 acts as a plain right
                // shift by 4, since the masked value 256 never reaches the sign bit.
                c.V0 = c.A3 & 256;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, 256, c.V0, tmp_addr); }
                tmp_addr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp_addr); }
                tmp_addr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 20, c.V0, tmp_addr); }
                tmp_addr = c.A2;
                acc = c.V0;
                c.A2 = tmp_addr | acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 2, c.A2, tmp_addr, acc); }
                tmp_addr = c.V1;
                c.V1 = c.V1 & 1023;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 1023, c.V1, tmp_addr); }
                tmp_addr = c.V1;
                c.V1 = c.V1 >> 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 6, c.V1, tmp_addr); }
                tmp_addr = c.A2;
                acc = c.V1;
                c.A2 = tmp_addr | acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 3, c.A2, tmp_addr, acc); }
                tmp_addr = c.A3;
                c.A3 = c.A3 & 512;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 7, 512, c.A3, tmp_addr); }
                tmp_addr = c.A3;
                c.A3 = c.A3 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 7, 2, c.A3, tmp_addr); }
                tmp_addr = c.A2;
                acc = c.A3;
                c.A2 = tmp_addr | acc;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(6, 6, 7, c.A2, tmp_addr, acc); }
                memory.WriteU16(c.S3 + 28, (ushort) (c.A2)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.S3 + 28, c.A2); }
                c.RA = 0x8004F82C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // GetClut_nfs4's V0 is stored as the halfword at S3+30.
                nfs4_nfs4.GetClut_nfs4(c, m);
                memory.WriteU16(c.S3 + 30, (ushort) (c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 30, c.V0); }
                // When either offset is nonzero, the 20 saved bytes are written back over S1. With
                // both offsets zero, the header stays as vramfxya left it.
                if (c.S5 != 0 || c.S6 != 0) {
                    c.T0 = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 24, c.T0); }
                    c.T1 = memory.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 28, c.T1); }
                    c.T2 = memory.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 32, c.T2); }
                    c.T3 = memory.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 36, c.T3); }
                    memory.WriteU32(c.S1, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1, c.T0); }
                    memory.WriteU32(c.S1 + 4, c.T1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.S1 + 4, c.T1); }
                    memory.WriteU32(c.S1 + 8, c.T2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.S1 + 8, c.T2); }
                    memory.WriteU32(c.S1 + 12, c.T3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.S1 + 12, c.T3); }
                    c.T0 = memory.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40, c.T0); }
                    memory.WriteU32(c.S1 + 16, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1 + 16, c.T0); }
                }
                // Only the path that reserved a copy purges it, and only after the record is
                // filled and the header restore is done.
                if (c.S4 != 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 0x8004F878;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.purgememadr(c, m);
                }
            }
            // Restores RA and S0–S6 from the frame and releases the 88 bytes, on both the found
            // and the not-found paths.
            c.RA = memory.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 84, c.RA); }
            c.S6 = memory.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80, c.S6); }
            c.S5 = memory.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76, c.S5); }
            c.S4 = memory.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72, c.S4); }
            c.S3 = memory.ReadU32(c.SP + 68); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
            tmp_addr = c.SP;
            c.SP = c.SP + 88;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 88, c.SP, tmp_addr); }
            return;
        }
    }
}
