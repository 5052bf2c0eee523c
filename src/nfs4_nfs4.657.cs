/*
 * Fills four 16-byte vertex records inside the structure passed in A0, projects them to the
 * screen, flags the ones out of range and passes all four to DrawW_SubdividFacet. The records sit
 * at offsets 332, 348, 364 and 380 of that structure. Each is filled by DrawW_LoadPrecVECTOR from
 * a source vector at offset 152, 168, 184 or 200, then run through the Gte. Each record then gets
 * a word and a halfword copied from a block at offset 272 and a flag byte at offset 15. CPU state
 * moves only through the CpuContext registers and memory, and most steps are mirrored into PgxpCpu
 * tracking when Pgxp.CpuTracking is set.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;
using Gte = RecompOne.Runtime.Gte;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the structure pointer in A0 and returns nothing. S0–S4 and RA are saved in a
        /// 56-byte stack frame and restored before returning, so a caller that keeps values in
        /// those registers finds them unchanged. Each record's screen X and Y go to its offsets 8
        /// and 10, and its flag byte at offset 15 becomes 0 or 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_Orig (CpuContext c, IMemory m) {
            // Memory is cast to PSMemory because the typed reads and writes below need it, so any
            // other IMemory implementation throws InvalidCastException here.
            PSMemory b = (PSMemory)m;
            uint t0;

            // Opens the 56-byte frame. Offsets 32–52 hold the saved registers, and 16–28 hold the
            // outgoing stack arguments for DrawW_SubdividFacet. Under the MIPS o32 convention the
            // bytes below 16 are left for the callee's four register arguments.
            c.SP = (uint)(c.SP - 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -56, c.SP, c.SP + 56);
            }
            // Callee-saved registers are stored before being reused as record pointers. The store
            // order is interleaved with setup work, but the slots are fixed: S4 at 48, S3 at 44,
            // S2 at 40, S1 at 36, S0 at 32, RA at 52.
            b.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 48, c.S4);
            }
            // S4 keeps the structure base for the rest of the method, because A0 is overwritten
            // with each call's argument.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 4, c.A0);
            }
            b.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 44, c.S3);
            }
            t0 = c.S4;
            // S3 points at the first vertex record (base+332), which is projected on its own
            // below. A0 is set to it so the first load call fills it.
            c.S3 = (uint)((t0 + 332));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 20, (short)332, c.S3, t0);
            }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, c.A0);
            }
            t0 = c.S4;
            // Source vectors are 16 bytes apart starting at base+152. Record n is filled from
            // base+152+16n: record 332 from 152, record 348 from 168, and so on.
            c.A1 = (uint)((t0 + 152));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 20, (short)152, c.A1, t0);
            }
            b.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 40, c.S2);
            }
            t0 = c.S4;
            // S2 is the second record (base+348), S0 the third (base+364) and S1 the fourth
            // (base+380). These are callee-saved registers, so the pointers survive the four
            // calls.
            c.S2 = (uint)((t0 + 348));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18, 20, (short)348, c.S2, t0);
            }
            b.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 32, c.S0);
            }
            t0 = c.S4;
            c.S0 = (uint)((t0 + 364));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 20, (short)364, c.S0, t0);
            }
            b.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 36, c.S1);
            }
            b.WriteU32(c.SP + 52, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 52, c.RA);
            }
            t0 = c.S4;
            c.S1 = (uint)((t0 + 380));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 20, (short)380, c.S1, t0);
            }
            // The return-address register is set to a fixed value before each call, mirroring a
            // jump-and-link. The callee sees it in RA, but control returns through the C# call
            // regardless.
            c.RA = 2148311996;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Fills the first record from the vector at base+152. The three calls that follow
            // repeat this for the other records, and all four must finish before the Gte reads the
            // records' first two words.
            DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            t0 = c.S4;
            c.A1 = (uint)((t0 + 168));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 20, (short)168, c.A1, t0);
            }
            c.RA = 2148312008;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            t0 = c.S4;
            c.A1 = (uint)((t0 + 184));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 20, (short)184, c.A1, t0);
            }
            c.RA = 2148312020;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            t0 = c.S4;
            c.A1 = (uint)((t0 + 200));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 20, (short)200, c.A1, t0);
            }
            c.RA = 2148312032;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            // Words 0 and 4 of the first record go into Gte data registers 0 and 1, then Rtps
            // projects that single vertex. PgxpCpu.Lwc2 and Swc2 are called here without the
            // CpuTracking check used elsewhere.
            t0 = b.ReadU32(c.S3);
            Gte.Write(0, t0);
            PgxpCpu.Lwc2(0, c.S3, t0);
            t0 = b.ReadU32(c.S3 + 4);
            Gte.Write(1, t0);
            PgxpCpu.Lwc2(1, c.S3 + 4, t0);
            Gte.Rtps(12, false);
            t0 = c.S4;
            c.V0 = (uint)((t0 + 340));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 20, (short)340, c.V0, t0);
            }
            // Register 14 holds the Rtps screen result. It is stored at base+340, which is offset
            // 8 of the first record, so the range checks below read its X at +8 and Y at +10.
            t0 = Gte.Read(14);
            b.WriteU32(c.V0, t0);
            PgxpCpu.Swc2(14, c.V0, t0);
            // The other three records are loaded as pairs into Gte registers 0–5 so that one Rtpt
            // projects all three. Reading register 14 before this point matters, because Rtpt
            // replaces the screen results.
            t0 = b.ReadU32(c.S2);
            Gte.Write(0, t0);
            PgxpCpu.Lwc2(0, c.S2, t0);
            t0 = b.ReadU32(c.S2 + 4);
            Gte.Write(1, t0);
            PgxpCpu.Lwc2(1, c.S2 + 4, t0);
            t0 = b.ReadU32(c.S0);
            Gte.Write(2, t0);
            PgxpCpu.Lwc2(2, c.S0, t0);
            t0 = b.ReadU32(c.S0 + 4);
            Gte.Write(3, t0);
            PgxpCpu.Lwc2(3, c.S0 + 4, t0);
            t0 = b.ReadU32(c.S1);
            Gte.Write(4, t0);
            PgxpCpu.Lwc2(4, c.S1, t0);
            t0 = b.ReadU32(c.S1 + 4);
            Gte.Write(5, t0);
            PgxpCpu.Lwc2(5, c.S1 + 4, t0);
            // After Rtpt, registers 12, 13 and 14 hold the screen results of the second, third and
            // fourth records, in the order they were loaded.
            Gte.Rtpt(12, false);
            t0 = c.S4;
            // V1 points at base+272, the block that per-record values are copied from. It is
            // overwritten at the last halfword load, after the other three reads have used it.
            c.V1 = (uint)((t0 + 272));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 20, (short)272, c.V1, t0);
            }
            // The word at base+288 goes to offset 12 of the second and third records. The word at
            // base+276 goes to offset 12 of the first and fourth.
            c.V0 = b.ReadU32(c.V1 + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 16, c.V0);
            }
            c.A0 = b.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V1 + 4, c.A0);
            }
            t0 = c.S4;
            c.A1 = (uint)((t0 + 356));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 20, (short)356, c.A1, t0);
            }
            b.WriteU32(c.S0 + 12, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            }
            b.WriteU32(c.S2 + 12, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 12, c.V0);
            }
            b.WriteU32(c.S1 + 12, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S1 + 12, c.A0);
            }
            b.WriteU32(c.S3 + 12, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S3 + 12, c.A0);
            }
            t0 = c.S4;
            c.A0 = (uint)((t0 + 372));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 20, (short)372, c.A0, t0);
            }
            t0 = c.S4;
            c.V0 = (uint)((t0 + 388));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 20, (short)388, c.V0, t0);
            }
            // Screen results land at offset 8 of each record: register 12 to base+356 (second), 13
            // to base+372 (third), 14 to base+388 (fourth).
            t0 = Gte.Read(12);
            b.WriteU32(c.A1, t0);
            PgxpCpu.Swc2(12, c.A1, t0);
            t0 = Gte.Read(13);
            b.WriteU32(c.A0, t0);
            PgxpCpu.Swc2(13, c.A0, t0);
            t0 = Gte.Read(14);
            b.WriteU32(c.V0, t0);
            PgxpCpu.Swc2(14, c.V0, t0);
            // Halfwords at base+284, 296, 320 and 308 are stored at offset 6 of the first, second,
            // third and fourth records respectively. This happens after the Gte loads, so it does
            // not change what was projected.
            c.V0 = b.ReadU16(c.V1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V1 + 12, c.V0);
            }
            c.A0 = b.ReadU16(c.V1 + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V1 + 24, c.A0);
            }
            c.A1 = b.ReadU16(c.V1 + 48);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.V1 + 48, c.A1);
            }
            c.V1 = b.ReadU16(c.V1 + 36);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V1 + 36, c.V1);
            }
            // ReadU16 zero-extends the values, but only the low 16 bits are written, so the stored
            // halfword matches the source exactly.
            b.WriteU16(c.S3 + 6, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S3 + 6, c.V0);
            }
            b.WriteU16(c.S2 + 6, (ushort)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.S2 + 6, c.A0);
            }
            b.WriteU16(c.S0 + 6, (ushort)c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.S0 + 6, c.A1);
            }
            b.WriteU16(c.S1 + 6, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.S1 + 6, c.V1);
            }
            // Range check for the first record. Its screen X at +8 and Y at +10 are read
            // sign-extended so that negative coordinates compare correctly.
            c.A0 = (uint)(short)b.ReadU16(c.S3 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S3 + 8, c.A0);
            }
            t0 = c.A0;
            // The flag is set when X or Y falls outside -1000..1000, or when the signed halfword
            // at +4 is 100 or less. Otherwise the flag stays 0. For example X=500, Y=-200, value
            // 50 gives 1; X=1200 gives 1; X=500, Y=300, value 400 gives 0.
            c.V0 = (uint)(((int)c.A0 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, t0);
            }
            // The flag byte is cleared before any test. Every path that does not jump to the
            // set-flag label therefore leaves 0, not whatever the byte held before.
            b.WriteU8(c.S3 + 15, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 15, 0);
            }
            // X of 1001 or more goes straight to setting the flag, and Y is never read.
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f40;
            }
            c.V1 = (uint)(short)b.ReadU16(c.S3 + 10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S3 + 10, c.V1);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 1001, c.V0, t0);
            }
            // When Y is 1001 or more, the X < -1000 comparison is still computed but its result is
            // discarded, because the jump always sets the flag.
            if (c.V0 == 0) {
                t0 = c.A0;
                c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
                }
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f40;
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
            }
            // X below -1000 also flags the record. The constant 1 loaded after this test is
            // overwritten immediately and has no effect.
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f40;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, -1000, c.V0, t0);
            }
            // Y below -1000 flags the record. Only a vertex with both coordinates in -1000..1000
            // reaches the +4 test.
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f40;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The signed halfword at +4 is compared with 101. A value of 101 or more skips the
            // flag. A value of 100 or less falls through into the label, which sets it.
            c.V0 = (uint)(short)b.ReadU16(c.S3 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S3 + 4, c.V0);
            }
            t0 = c.V0;
            c.V0 = (uint)(((int)c.V0 < 101) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 101, c.V0, t0);
            }
            // This is the only jump that leaves the flag at 0. Every other outcome reaches the
            // next label.
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f04;
            }
        // Shared set-flag target for the first record. All early exits jump here, and the final
        // in-range test falls through to it.
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f40:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.S3 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 15, c.V0);
            }
        // The second record (S2) gets the same test with the same bounds: ±1000 on the screen
        // coordinates and 101 on the halfword at +4.
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018f04:
            c.A0 = (uint)(short)b.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S2 + 8, c.A0);
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, t0);
            }
            // As before, the flag byte is zeroed first, so a record that passes every test ends
            // with 0.
            b.WriteU8(c.S2 + 15, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S2 + 15, 0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019000;
            }
            c.V1 = (uint)(short)b.ReadU16(c.S2 + 10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S2 + 10, c.V1);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 1001, c.V0, t0);
            }
            if (c.V0 == 0) {
                t0 = c.A0;
                c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
                }
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019000;
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019000;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019000;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = (uint)(short)b.ReadU16(c.S2 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 4, c.V0);
            }
            t0 = c.V0;
            c.V0 = (uint)(((int)c.V0 < 101) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 101, c.V0, t0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018fc4;
            }
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019000:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.S2 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S2 + 15, c.V0);
            }
        // The third record (S0) repeats the same sequence, using the screen result stored at
        // base+372.
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00018fc4:
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S0 + 8, c.A0);
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, t0);
            }
            b.WriteU8(c.S0 + 15, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 15, 0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_000190c0;
            }
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S0 + 10, c.V1);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 1001, c.V0, t0);
            }
            if (c.V0 == 0) {
                t0 = c.A0;
                c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
                }
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_000190c0;
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_000190c0;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_000190c0;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 4, c.V0);
            }
            t0 = c.V0;
            c.V0 = (uint)(((int)c.V0 < 101) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 101, c.V0, t0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019084;
            }
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_000190c0:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.S0 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 15, c.V0);
            }
        // The fourth record (S1) repeats the test last, using the result stored at base+388.
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019084:
            c.A0 = (uint)(short)b.ReadU16(c.S1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.S1 + 8, c.A0);
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, t0);
            }
            b.WriteU8(c.S1 + 15, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 15, 0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019180;
            }
            c.V1 = (uint)(short)b.ReadU16(c.S1 + 10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S1 + 10, c.V1);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < 1001) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 1001, c.V0, t0);
            }
            if (c.V0 == 0) {
                t0 = c.A0;
                c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
                }
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019180;
            }
            t0 = c.A0;
            c.V0 = (uint)(((int)c.A0 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019180;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            t0 = c.V1;
            c.V0 = (uint)(((int)c.V1 < -1000) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, -1000, c.V0, t0);
            }
            if (c.V0 != 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019180;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 4, c.V0);
            }
            t0 = c.V0;
            c.V0 = (uint)(((int)c.V0 < 101) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 101, c.V0, t0);
            }
            if (c.V0 == 0) {
                goto L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019144;
            }
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019180:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU8(c.S1 + 15, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 15, c.V0);
            }
        // By this point all four flag bytes have been written. DrawW_SubdividFacet takes the
        // structure, a zero, and the four records in the order first, second, third, fourth.
        L_DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_OrigL_00019144:
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 20, c.A0);
            }
            // The second argument is set to zero by moving from MIPS register 0.
            c.A1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 19, c.A2);
            }
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 18, c.A3);
            }
            // Arguments five to eight go on the stack at SP+16 to SP+28: the third and fourth
            // record pointers, then two zeros. This lines up with the frame layout set at entry.
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            b.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 24, 0);
            }
            b.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 28, 0);
            }
            c.RA = 2148312568;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // DrawW_SubdividFacet receives the same CpuContext and memory, so it can change any
            // register. That is why S4 and the other saved registers are reloaded from the frame
            // afterward.
            DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss(c, m);
            // Restores RA and S0–S4 from the slots written at entry. Their values must match those
            // stores, or the caller would see corrupted registers.
            c.RA = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 52, c.RA);
            }
            c.S4 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 48, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 44, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 40, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 36, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 32, c.S0);
            }
            // Closing the frame by exactly 56 returns SP to its value on entry. A mismatch would
            // shift every stack access the caller makes.
            t0 = c.SP;
            c.SP = (uint)((t0 + 56));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 56, c.SP, t0);
            }
            // Nothing is returned in V0 by design. V0 holds whatever DrawW_SubdividFacet left in
            // it.
            return;
        }
    }
}
