/*
 * Builds a GTE rotation and translation from a 3x3 matrix and a position, then projects a fan of
 * 32 triangles around a fixed point and appends them as primitive packets to a buffer described by
 * the structure passed in A2. All state lives in the emulated CPU context and memory. The A2
 * structure holds the ordering-table base at +0, the packet cursor at +4, the cursor limit at +8,
 * the table slot index at +60 and scratch vertices at +172..+193. Control runs through a call with
 * A0 = 8, the matrix and translation setup, a precision-reset call, a draw-mode packet, the
 * triangle loop and a second draw-mode packet. Each register write is mirrored to the PGXP tracker
 * when CpuTracking is on. Each packet is linked into the ordering table as soon as it is carved
 * from the buffer, before its body is filled.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Inputs follow the MIPS argument registers: A0 points to nine 32-bit matrix entries
        /// stored row-major with a 12-byte row stride, A1 points to three 32-bit coordinates, and
        /// A2 points to the packet/cache structure. S0, S1, S2 and RA are saved on entry and
        /// restored before returning, so callers see them unchanged; V0 carries no defined result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_SpotPrims__FP10matrixtdefP8coorddefP13Draw_CarCache_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The incoming SP is kept only so the PGXP tracker can see the source value of the
            // stack adjustment.
            uint __hostSp = c.SP;
            // The 40-byte frame uses offsets 16..19 as the fifth-argument slot for both
            // SetDrawMode_nfs4 calls and 24..39 for the saved S0, S1, S2 and RA. Offsets 0..15 are
            // not touched here.
            c.SP = c.SP - 40;
            // PGXP register numbers follow MIPS numbering: 2-3 V0-V1, 4-7 A0-A3, 8-14 T0-T6, 16-18
            // S0-S2, 29 SP, 31 RA.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, __hostSp); }
            // The three pointer arguments are moved into S registers because those survive the
            // calls below, while A, V and T registers may be overwritten by any callee.
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
            // func_800E2538 receives 8 in A0. RA is set to the emulated address just after the
            // call so the callee can save and restore it like the original return address.
            c.A0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 0x800c55b8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800E2538(c, m);
            // The reads at +0, +12 and +24 walk down the first column of the source matrix. Those
            // values become the first row of the 16-bit matrix at S2+20, so the stored matrix is
            // the transpose of the input.
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 12, c.V1); }
            c.A0 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 24, c.A0); }
            uint __lhs_35 = c.V0;
            // The arithmetic shift by 4 divides by 16, rounding toward negative infinity. For
            // example, 0x10000 becomes 0x1000 and -24 becomes -2.
            c.V0 = (uint)(((int)(c.V0)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, __lhs_35); }
            uint __lhs_36 = c.V1;
            c.V1 = (uint)(((int)(c.V1)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, __lhs_36); }
            uint __lhs_37 = c.A0;
            c.A0 = (uint)(((int)(c.A0)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, __lhs_37); }
            // Only the low 16 bits are kept, so a shifted value outside -32768..32767 wraps
            // instead of saturating.
            mem.WriteU16(c.S2 + 20, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 20, c.V0); }
            mem.WriteU16(c.S2 + 22, (ushort)(c.V1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 22, c.V1); }
            mem.WriteU16(c.S2 + 24, (ushort)(c.A0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 24, c.A0); }
            // The second source column (+4, +16, +28) becomes the second output row at S2+26..+30.
            // That row is negated in place further down.
            c.V0 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 16, c.V1); }
            c.A0 = mem.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
            uint __lhs_38 = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, __lhs_38); }
            uint __lhs_39 = c.V1;
            c.V1 = (uint)(((int)(c.V1)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, __lhs_39); }
            uint __lhs_40 = c.A0;
            c.A0 = (uint)(((int)(c.A0)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, __lhs_40); }
            mem.WriteU16(c.S2 + 26, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 26, c.V0); }
            mem.WriteU16(c.S2 + 28, (ushort)(c.V1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 28, c.V1); }
            mem.WriteU16(c.S2 + 30, (ushort)(c.A0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 30, c.A0); }
            // The third source column (+8, +20, +32) goes to S2+32..+36. V0 still holds the first
            // entry of the second row here, which is negated next.
            c.V1 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 8, c.V1); }
            c.A0 = mem.ReadU32(c.S0 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 20, c.A0); }
            c.A1 = mem.ReadU32(c.S0 + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 32, c.A1); }
            uint __lhs_41 = 0;
            uint __rhs_41 = c.V0;
            // The first entry is negated straight from the register. The other two entries of the
            // row are re-read from S2+28 and S2+30. Because only the low 16 bits are written back,
            // 0 - x gives the 16-bit negation however the halfword was widened on reading; for
            // example, 0x1000 stores as 0xF000.
            c.V0 = (uint)(__lhs_41 - __rhs_41);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __lhs_41, __rhs_41); }
            mem.WriteU16(c.S2 + 26, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 26, c.V0); }
            c.V0 = mem.ReadU16(c.S2 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 28, c.V0); }
            uint __lhs_42 = c.V1;
            c.V1 = (uint)(((int)(c.V1)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, __lhs_42); }
            uint __lhs_43 = c.A0;
            c.A0 = (uint)(((int)(c.A0)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 4, c.A0, __lhs_43); }
            uint __lhs_44 = c.A1;
            c.A1 = (uint)(((int)(c.A1)) >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 4, c.A1, __lhs_44); }
            mem.WriteU16(c.S2 + 32, (ushort)(c.V1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 32, c.V1); }
            c.V1 = mem.ReadU16(c.S2 + 30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 30, c.V1); }
            uint __lhs_45 = 0;
            uint __rhs_45 = c.V0;
            c.V0 = (uint)(__lhs_45 - __rhs_45);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __lhs_45, __rhs_45); }
            mem.WriteU16(c.S2 + 34, (ushort)(c.A0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 34, c.A0); }
            mem.WriteU16(c.S2 + 36, (ushort)(c.A1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.S2 + 36, c.A1); }
            // The negated second entry is stored only after the third-row stores, but it lands in
            // its own slot, so the interleaving does not change the result.
            mem.WriteU16(c.S2 + 28, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 28, c.V0); }
            uint __lhs_46 = 0;
            uint __rhs_46 = c.V1;
            c.V1 = (uint)(__lhs_46 - __rhs_46);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, __lhs_46, __rhs_46); }
            mem.WriteU16(c.S2 + 30, (ushort)(c.V1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 30, c.V1); }
            // The translation is built from the three coordinates at S1. Each is shifted right
            // arithmetically by the word at 0x8013EE7C (0x80140000 - 4484), and only the low five
            // bits of that word count, as with a variable MIPS shift. With a shift of 4, 0x3200
            // becomes 0x320.
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0, c.V0); }
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = mem.ReadU32((c.V1 - 4484));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 - 4484), c.V1); }
            uint __lhs_47 = c.V1;
            uint __rhs_47 = c.V0;
            // The shift amount stays in V1 for all three coordinates, so the word at 0x8013EE7C is
            // read only once.
            c.V0 = (uint)(((int)((uint)__rhs_47)) >> (int)((__lhs_47 & 0x1F)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)(__lhs_47 & 0x1F), c.V0, __rhs_47); }
            mem.WriteU32(c.S2 + 40, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 40, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4, c.V0); }
            uint __lhs_48 = c.V1;
            uint __rhs_48 = c.V0;
            c.V0 = (uint)(((int)((uint)__rhs_48)) >> (int)((__lhs_48 & 0x1F)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)(__lhs_48 & 0x1F), c.V0, __rhs_48); }
            uint __lhs_49 = 0;
            uint __rhs_49 = c.V0;
            // Y is negated after shifting, matching the negated second matrix row. With -7 and a
            // shift of 1, the shift gives -4 and the negation gives 4. Shifting 7 first would give
            // 3 instead.
            c.V0 = (uint)(__lhs_49 - __rhs_49);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __lhs_49, __rhs_49); }
            mem.WriteU32(c.S2 + 44, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 44, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8, c.V0); }
            uint __lhs_50 = c.V1;
            uint __rhs_50 = c.V0;
            c.V0 = (uint)(((int)((uint)__rhs_50)) >> (int)((__lhs_50 & 0x1F)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)(__lhs_50 & 0x1F), c.V0, __rhs_50); }
            // The three 32-bit translation words sit at S2+40, +44 and +48, directly after the 20
            // bytes that start at S2+20. This lets the eight control loads below read one
            // contiguous block.
            mem.WriteU32(c.S2 + 48, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 48, c.V0); }
            c.RA = 0x800c5684;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // RA is set to the emulated return point before the precision-reset call, the same
            // convention as every call here.
            TrsProj_ResetTransPrecision__Fv(c, m);
            // Eight words starting at S2+20 go into GTE control registers 0-7. The words at
            // +20..+39 carry the nine packed matrix halfwords into the rotation registers 0-4, and
            // +40..+48 fill translation registers 5-7. RTPT in the loop relies on these registers.
            c.V0 = c.S2 + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, 20, c.V0, c.S2); }
            c.T4 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0 + 0, c.T4); }
            c.T5 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 4, c.T5); }
            RecompOne.Runtime.Gte.WriteControl(0, c.T4);
            RecompOne.Runtime.Gte.WriteControl(1, c.T5);
            c.T4 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0 + 8, c.T4); }
            c.T5 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 12, c.T5); }
            c.T6 = mem.ReadU32(c.V0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V0 + 16, c.T6); }
            RecompOne.Runtime.Gte.WriteControl(2, c.T4);
            RecompOne.Runtime.Gte.WriteControl(3, c.T5);
            RecompOne.Runtime.Gte.WriteControl(4, c.T6);
            c.T4 = mem.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V0 + 20, c.T4); }
            c.T5 = mem.ReadU32(c.V0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V0 + 24, c.T5); }
            RecompOne.Runtime.Gte.WriteControl(5, c.T4);
            c.T6 = mem.ReadU32(c.V0 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V0 + 28, c.T6); }
            RecompOne.Runtime.Gte.WriteControl(6, c.T5);
            RecompOne.Runtime.Gte.WriteControl(7, c.T6);
            // T1 = 0x00FFFFFF and T2 = 0xFF000000 are the masks used to splice a 24-bit address
            // into a word while keeping its top byte. A1 = 0, A2 = 0 and A3 = 0x120 are the
            // register arguments for the first SetDrawMode_nfs4 call.
            c.T1 = 0xff0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            uint __lhs_51 = c.T1;
            c.T1 = (uint)(c.T1 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 65535, c.T1, __lhs_51); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
            c.A3 = 0x120;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // A0 takes the current cursor, which becomes the new packet's address. T0 takes the
            // ordering-table base.
            c.A0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4, c.A0); }
            c.T0 = mem.ReadU32(c.S2 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S2 + 0, c.T0); }
            c.T2 = 0xff000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            // The slot index at S2+60 is zeroed here. Every packet below is linked into the slot
            // that this word selects at the moment it is read.
            mem.WriteU32(c.S2 + 60, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 60, 0); }
            uint __hostSp_12 = c.A0;
            c.V0 = c.A0 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 12, c.V0, __hostSp_12); }
            // Advancing the cursor by 12 reserves the draw-mode packet. Unlike the loop's
            // triangles, this packet is reserved without comparing the cursor to the limit at
            // S2+8.
            mem.WriteU32(c.S2 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
            c.V0 = mem.ReadU32(c.S2 + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 60, c.V0); }
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0, c.V1); }
            uint __lhs_34 = c.V0;
            // The index is multiplied by 4 because each slot is one 32-bit word; index 3 would
            // address base + 12.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __lhs_34); }
            uint __hostSp_13 = c.T0;
            uint __hostSp_14 = c.V0;
            c.T0 = (uint)(__hostSp_13 + __hostSp_14);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, __hostSp_13, __hostSp_14); }
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 0, c.V0); }
            // Linking works in two stores. The packet's first word keeps its top byte and takes
            // the low 24 bits of the slot's current head. The slot then keeps its top byte and
            // takes the low 24 bits of the packet address. With the slot holding 0x04123456 and
            // the packet at 0x801F0000, the packet word ends in 0x123456 and the slot becomes
            // 0x041F0000.
            uint __lhs_52 = c.V1;
            uint __rhs_52 = c.T2;
            c.V1 = (__lhs_52 & __rhs_52);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, __lhs_52, __rhs_52); }
            uint __lhs_53 = c.V0;
            uint __rhs_53 = c.T1;
            c.V0 = (__lhs_53 & __rhs_53);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs_53, __rhs_53); }
            uint __lhs_54 = c.V1;
            uint __rhs_54 = c.V0;
            c.V1 = (__lhs_54 | __rhs_54);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs_54, __rhs_54); }
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            // The slot is re-read after the packet store, so the slot's own top byte is preserved.
            // Each insert puts the new packet at the head of the slot's chain, so a packet linked
            // later comes before earlier ones when the chain is followed from the slot.
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 0, c.V0); }
            uint __lhs_55 = c.A0;
            uint __rhs_55 = c.T1;
            c.V1 = (__lhs_55 & __rhs_55);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 9, c.V1, __lhs_55, __rhs_55); }
            uint __lhs_56 = c.V0;
            uint __rhs_56 = c.T2;
            c.V0 = (__lhs_56 & __rhs_56);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, __lhs_56, __rhs_56); }
            uint __lhs_57 = c.V0;
            uint __rhs_57 = c.V1;
            c.V0 = (__lhs_57 | __rhs_57);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs_57, __rhs_57); }
            mem.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
            // The zero at SP+16 is the fifth argument, passed on the stack as the MIPS o32
            // convention places it after A0-A3. A0 still holds the packet just linked.
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
            c.RA = 0x800c5734;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetDrawMode_nfs4(c, m);
            // Loop setup: A3 counts segments from 0, and T4 and T3 point at the scratch vertices
            // at S2+172 and S2+180. The masks are reloaded with their roles swapped, so T0 is the
            // low-24 mask and T1 the top-byte mask for the link step inside the loop.
            c.A3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.T4 = c.S2 + 172;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 18, 172, c.T4, c.S2); }
            c.T3 = c.S2 + 180;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 18, 180, c.T3, c.S2); }
            c.T0 = 0xff0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            uint __lhs_58 = c.T0;
            c.T0 = (uint)(c.T0 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, 65535, c.T0, __lhs_58); }
            c.T1 = 0xff000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // V0 = 0x80051814 and T2 = V0 - 192 = 0x80051754. Table entries are three halfwords (6
            // bytes), so V0 is entry 32 (192 / 6). That entry is copied once to S2+172 as the
            // shared first vertex of every triangle, while entries 0..31 form the ring that A2
            // walks.
            c.V0 = c.V1 + 6164;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 6164, c.V0, c.V1); }
            c.T2 = c.V0 - 192;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, -192, c.T2, c.V0); }
            c.V1 = mem.ReadU16(c.V1 + 6164);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 6164, c.V1); }
            c.A0 = mem.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 2, c.A0); }
            c.V0 = mem.ReadU16(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 4, c.V0); }
            c.A2 = c.T2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 10, c.A2); }
            mem.WriteU16(c.S2 + 172, (ushort)(c.V1 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 172, c.V1); }
            mem.WriteU16(c.S2 + 174, (ushort)(c.A0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 174, c.A0); }
            mem.WriteU16(c.S2 + 176, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 176, c.V0); }
            while (true) {
                // Interrupts are polled once per iteration, including the final test that ends the
                // loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint __lhs_59 = c.A3;
                // A signed compare against 32 ends the loop after segments 0..31. A1 is set on the
                // exit path too, but it is overwritten right after the loop.
                c.V0 = ((int)(c.A3)) < ((int)(32u)) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 32, c.V0, __lhs_59); }
                if (c.V0 == 0) {
                    uint __hostSp_16 = c.A3;
                    c.A1 = c.A3 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 7, 1, c.A1, __hostSp_16); }
                    break;
                }
                uint __hostSp_15 = c.A3;
                // A1 is the next ring index, with wraparound. At A3 = 31, A1 = 32 becomes 0, so
                // the last triangle joins ring[31] back to ring[0] and closes the fan.
                c.A1 = c.A3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 7, 1, c.A1, __hostSp_15); }
                c.V0 = 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.A1 == c.V0) {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                }
                // A triangle is emitted only while the cursor at S2+4 is below the limit at S2+8
                // in an unsigned compare. If the test fails, that segment is skipped, but A2 and
                // A3 still advance and later segments are tested the same way.
                c.V0 = mem.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 4, c.V0); }
                c.V1 = mem.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 8, c.V1); }
                uint __lhs_60 = c.V0;
                uint __rhs_60 = c.V1;
                c.V0 = (__lhs_60 < __rhs_60) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, __lhs_60, __rhs_60); }
                if (c.V0 != 0) {
                    // ring[A3] is read through A2 and copied as x, y, z halfwords to S2+180..+184.
                    c.V0 = mem.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 0, c.V0); }
                    c.V1 = mem.ReadU16(c.A2 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 2, c.V1); }
                    c.A0 = mem.ReadU16(c.A2 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + 4, c.A0); }
                    mem.WriteU16(c.S2 + 180, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 180, c.V0); }
                    uint __lhs_61 = c.A1;
                    // This computes the address of ring[A1] as (A1*2 + A1)*2 = 6*A1 bytes past T2;
                    // for example, A1 = 5 gives T2 + 30.
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, __lhs_61); }
                    uint __hostSp_17 = c.V0;
                    uint __hostSp_18 = c.A1;
                    c.V0 = (uint)(__hostSp_17 + __hostSp_18);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __hostSp_17, __hostSp_18); }
                    uint __lhs_62 = c.V0;
                    c.V0 = __lhs_62 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __lhs_62); }
                    uint __hostSp_19 = c.V0;
                    uint __hostSp_20 = c.T2;
                    c.V0 = (uint)(__hostSp_19 + __hostSp_20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __hostSp_19, __hostSp_20); }
                    mem.WriteU16(c.S2 + 182, (ushort)(c.V1 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 182, c.V1); }
                    mem.WriteU16(c.S2 + 184, (ushort)(c.A0 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 184, c.A0); }
                    c.V1 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 0, c.V1); }
                    c.A0 = mem.ReadU16(c.V0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 2, c.A0); }
                    c.V0 = mem.ReadU16(c.V0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 4, c.V0); }
                    // ring[A1] is copied to S2+188..+192. This places three vertices 8 bytes apart
                    // (+172, +180, +188), each as an x,y word followed by a z word.
                    mem.WriteU16(c.S2 + 192, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 192, c.V0); }
                    c.V0 = c.S2 + 188;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 18, 188, c.V0, c.S2); }
                    mem.WriteU16(c.S2 + 188, (ushort)(c.V1 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 188, c.V1); }
                    mem.WriteU16(c.S2 + 190, (ushort)(c.A0 & 0xFFFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S2 + 190, c.A0); }
                    // GTE data registers 0-5 receive three vectors as (xy, z) word pairs: the
                    // fixed vertex, ring[A3] and ring[A1], in that order.
                    uint __v0_3 = mem.ReadU32(c.T4);
                    RecompOne.Runtime.Gte.Write(0, __v0_3);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.T4, __v0_3);
                    uint __v1_2 = mem.ReadU32(c.T4 + 4);
                    RecompOne.Runtime.Gte.Write(1, __v1_2);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.T4 + 4, __v1_2);
                    uint __a0_3 = mem.ReadU32(c.T3);
                    RecompOne.Runtime.Gte.Write(2, __a0_3);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(2, c.T3, __a0_3);
                    uint __a1_1 = mem.ReadU32(c.T3 + 4);
                    RecompOne.Runtime.Gte.Write(3, __a1_1);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(3, c.T3 + 4, __a1_1);
                    uint __a2_1 = mem.ReadU32(c.V0);
                    RecompOne.Runtime.Gte.Write(4, __a2_1);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(4, c.V0, __a2_1);
                    uint __a3_1 = mem.ReadU32(c.V0 + 4);
                    RecompOne.Runtime.Gte.Write(5, __a3_1);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(5, c.V0 + 4, __a3_1);
                    // RTPT rotates, translates and perspective-projects all three vectors with the
                    // control registers loaded earlier. It leaves the three screen coordinates in
                    // data registers 12-14.
                    RecompOne.Runtime.Gte.Rtpt(12, false);
                    c.A0 = mem.ReadU32(c.S2 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4, c.A0); }
                    c.A1 = mem.ReadU32(c.S2 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0, c.A1); }
                    uint __hostSp_21 = c.A0;
                    // This reserves a 28-byte packet. It is linked into the table with the same
                    // two masked stores as the draw-mode packets.
                    c.V0 = c.A0 + 28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 28, c.V0, __hostSp_21); }
                    mem.WriteU32(c.S2 + 4, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
                    c.V0 = mem.ReadU32(c.S2 + 60);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 60, c.V0); }
                    c.V1 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0, c.V1); }
                    uint __lhs_63 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __lhs_63); }
                    uint __hostSp_22 = c.A1;
                    uint __hostSp_23 = c.V0;
                    c.A1 = (uint)(__hostSp_22 + __hostSp_23);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, __hostSp_22, __hostSp_23); }
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
                    uint __lhs_64 = c.V1;
                    uint __rhs_64 = c.T1;
                    c.V1 = (__lhs_64 & __rhs_64);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, __lhs_64, __rhs_64); }
                    uint __lhs_65 = c.V0;
                    uint __rhs_65 = c.T0;
                    c.V0 = (__lhs_65 & __rhs_65);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, __lhs_65, __rhs_65); }
                    uint __lhs_66 = c.V1;
                    uint __rhs_66 = c.V0;
                    c.V1 = (__lhs_66 | __rhs_66);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs_66, __rhs_66); }
                    mem.WriteU32(c.A0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
                    uint __lhs_67 = c.A0;
                    uint __rhs_67 = c.T0;
                    c.V1 = (__lhs_67 & __rhs_67);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 8, c.V1, __lhs_67, __rhs_67); }
                    uint __lhs_68 = c.V0;
                    uint __rhs_68 = c.T1;
                    c.V0 = (__lhs_68 & __rhs_68);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs_68, __rhs_68); }
                    uint __lhs_69 = c.V0;
                    uint __rhs_69 = c.V1;
                    c.V0 = (__lhs_69 | __rhs_69);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs_69, __rhs_69); }
                    mem.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                    // The projected screen coordinates go to packet words +8, +16 and +24, in the
                    // same vertex order as the GTE inputs.
                    uint __v0_4 = RecompOne.Runtime.Gte.Read(12);
                    mem.WriteU32(c.A0 + 8, __v0_4);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(12, c.A0 + 8, __v0_4);
                    uint __v0_5 = RecompOne.Runtime.Gte.Read(13);
                    mem.WriteU32(c.A0 + 16, __v0_5);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(13, c.A0 + 16, __v0_5);
                    uint __v0_6 = RecompOne.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A0 + 24, __v0_6);
                    RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.A0 + 24, __v0_6);
                    // The word at S2+140 fills +4, and the words at +12 and +20 are cleared. Byte
                    // +3 gets 6, the number of words after the first (28 - 4 = 24 bytes). It is
                    // written after the link's whole-word store at +0, which covers that byte.
                    c.V1 = mem.ReadU32(c.S2 + 140);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 140, c.V1); }
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.A0 + 3, (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.V0); }
                    c.V0 = 50;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.A0 + 12, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 12, 0); }
                    mem.WriteU32(c.A0 + 20, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 20, 0); }
                    mem.WriteU32(c.A0 + 4, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 4, c.V1); }
                    // Byte +7 is written only after the word store at +4, which covers that byte
                    // and would otherwise replace the 50.
                    mem.WriteU8(c.A0 + 7, (byte)(c.V0 & 0xFF));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.V0); }
                }
                uint __hostSp_24 = c.A2;
                // A2 steps one 6-byte table entry and A3 one segment on every pass, whether or not
                // a packet was emitted, so A2 always addresses ring[A3].
                c.A2 = c.A2 + 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 6, c.A2, __hostSp_24); }
                uint __hostSp_25 = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, __hostSp_25); }
            }
            // A second draw-mode packet is reserved and linked exactly as the first, again without
            // a limit check. Its arguments are the same except that A2 is 1 instead of 0.
            c.T1 = 0xff0000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            uint __lhs_70 = c.T1;
            c.T1 = (uint)(c.T1 | 0xFFFF);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(9, 9, 65535, c.T1, __lhs_70); }
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0x120;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.T2 = 0xff000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            c.A0 = mem.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4, c.A0); }
            c.T0 = mem.ReadU32(c.S2 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S2 + 0, c.T0); }
            uint __hostSp_26 = c.A0;
            c.V0 = c.A0 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, 12, c.V0, __hostSp_26); }
            mem.WriteU32(c.S2 + 4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4, c.V0); }
            c.V0 = mem.ReadU32(c.S2 + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 60, c.V0); }
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0, c.V1); }
            uint __lhs_71 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __lhs_71); }
            uint __hostSp_27 = c.T0;
            uint __hostSp_28 = c.V0;
            c.T0 = (uint)(__hostSp_27 + __hostSp_28);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 8, 2, c.T0, __hostSp_27, __hostSp_28); }
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 0, c.V0); }
            uint __lhs_72 = c.V1;
            uint __rhs_72 = c.T2;
            c.V1 = (__lhs_72 & __rhs_72);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, __lhs_72, __rhs_72); }
            uint __lhs_73 = c.V0;
            uint __rhs_73 = c.T1;
            c.V0 = (__lhs_73 & __rhs_73);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs_73, __rhs_73); }
            uint __lhs_74 = c.V1;
            uint __rhs_74 = c.V0;
            c.V1 = (__lhs_74 | __rhs_74);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs_74, __rhs_74); }
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
            c.V0 = mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 0, c.V0); }
            uint __lhs_75 = c.A0;
            uint __rhs_75 = c.T1;
            c.V1 = (__lhs_75 & __rhs_75);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 4, 9, c.V1, __lhs_75, __rhs_75); }
            uint __lhs_76 = c.V0;
            uint __rhs_76 = c.T2;
            c.V0 = (__lhs_76 & __rhs_76);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, __lhs_76, __rhs_76); }
            uint __lhs_77 = c.V0;
            uint __rhs_77 = c.V1;
            c.V0 = (__lhs_77 | __rhs_77);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs_77, __rhs_77); }
            mem.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
            c.RA = 0x800c58fc;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetDrawMode_nfs4(c, m);
            // The epilogue restores RA and S2..S0 from the frame and releases the 40 bytes, so SP
            // returns to its value on entry.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            uint __hostSp_29 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __hostSp_29); }
        }
    }
}
