/*
 * Builds one set of map-frame HUD primitives by running a MIPS routine over the emulated CPU
 * context c and the PlayStation memory m. Each register move and memory access is mirrored into
 * the Pgxp tracker when CpuTracking is on. The first argument (A0) chooses between two primitive
 * sets: zero uses the sprite block pointed to by the word at GP+6356, while nonzero uses GP+6360,
 * moves both polygon bases further along and shifts every sprite's fourth argument by -13. Eight
 * sprites are placed through Hud_BuildSprite2, using the halfwords at offsets 56 and 58 of the
 * record at GP+6352, the word at GP+5136 and signed layout halfwords from the table at 0x80111F5C.
 * One POLY_F4 and five POLY_FT4 primitives follow, and the first of these is built mirrored when
 * the word at 0x801144D0 is nonzero.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static Recompiled.CCasts;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Reads its arguments from A0 (the set selector) and A1 (compared with 1, and passed plus
        /// 20 as the second argument of two sprites). It fills the primitives in place and, as side
        /// effects, stores 0x00FF5721 at GP+6368 and a zero byte at GP+6364. The callee-saved
        /// registers it uses are kept in an 88-byte stack frame for the whole run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_InitMapFrame__Fii_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint prev, lhs, rhs;
            // Reserves 88 bytes of stack. SP+16..SP+24 are outgoing slots for callee arguments
            // past the fourth, SP+32..SP+44 hold locals that must survive calls, and SP+48..SP+84
            // hold the saved S0-S7, FP and RA.
            prev = c.SP;
            c.SP = u32(i32(c.SP) - 88);
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)(-88), c.SP, prev); }
            // S0 has to be saved before it is overwritten with A1 on the next step.
            b.WriteU32(u32(c.SP + 48), c.S0);
            if (Pgxp.CpuTracking) { Sw(16, u32(c.SP + 48), c.S0); }
            // A1 is moved into S0 because callees preserve S registers while A1 is reloaded for
            // every call. Later S0 is compared with 1, then becomes A1+20 for sprites 5 and 6.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { Move(16, 5, c.S0); }
            // RA must be saved because every call below overwrites c.RA. It is reloaded from this
            // slot just before the frame is released.
            b.WriteU32(u32(c.SP + 84), c.RA);
            if (Pgxp.CpuTracking) { Sw(31, u32(c.SP + 84), c.RA); }
            b.WriteU32(u32(c.SP + 80), c.FP);
            if (Pgxp.CpuTracking) { Sw(30, u32(c.SP + 80), c.FP); }
            b.WriteU32(u32(c.SP + 76), c.S7);
            if (Pgxp.CpuTracking) { Sw(23, u32(c.SP + 76), c.S7); }
            b.WriteU32(u32(c.SP + 72), c.S6);
            if (Pgxp.CpuTracking) { Sw(22, u32(c.SP + 72), c.S6); }
            b.WriteU32(u32(c.SP + 68), c.S5);
            if (Pgxp.CpuTracking) { Sw(21, u32(c.SP + 68), c.S5); }
            b.WriteU32(u32(c.SP + 64), c.S4);
            if (Pgxp.CpuTracking) { Sw(20, u32(c.SP + 64), c.S4); }
            b.WriteU32(u32(c.SP + 60), c.S3);
            if (Pgxp.CpuTracking) { Sw(19, u32(c.SP + 60), c.S3); }
            b.WriteU32(u32(c.SP + 56), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, u32(c.SP + 56), c.S2); }
            // Both branches save S1 in the same way and differ only in where S3 comes from: the
            // word at GP+6356 when A0 is zero, otherwise GP+6360. S3 then serves as the base of
            // the eight sprite records at +1260 through +1400, which are 20 bytes apart.
            if (c.A0 == 0) {
                b.WriteU32(u32(c.SP + 52), c.S1);
                if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 52), c.S1); }
                c.S3 = b.ReadU32(u32(c.GP + 6356));
                if (Pgxp.CpuTracking) { Lw(19, u32(c.GP + 6356), c.S3); }
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            } else {
                b.WriteU32(u32(c.SP + 52), c.S1);
                if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 52), c.S1); }
                c.S3 = b.ReadU32(u32(c.GP + 6360));
                if (Pgxp.CpuTracking) { Lw(19, u32(c.GP + 6360), c.S3); }
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            }
            // V0 = 0x80140000 - 2216 = 0x8013F758, the base of the block that holds the POLY_F4.
            prev = c.V0;
            c.V0 = u32(c.V0 - 2216);
            if (Pgxp.CpuTracking) { Addi(2, 2, (short)(-2216), c.V0, prev); }
            // For nonzero A0 the local at SP+32 is overwritten with 0x8013F758 + 168 = 0x8013F800.
            // The F4 call later reads SP+32 and adds 96, so it builds at 0x8013F7B8 for zero and
            // at 0x8013F860 otherwise.
            if (c.A0 == 0) {
                b.WriteU32(u32(c.SP + 32), c.V0);
                if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 32), c.V0); }
            } else {
                b.WriteU32(u32(c.SP + 32), c.V0);
                if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 32), c.V0); }
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) { Move(8, 2, c.T0); }
                prev = c.T0;
                c.T0 = u32(c.T0 + 168);
                if (Pgxp.CpuTracking) { Addi(8, 8, (short)168, c.T0, prev); }
                b.WriteU32(u32(c.SP + 32), c.T0);
                if (Pgxp.CpuTracking) { Sw(8, u32(c.SP + 32), c.T0); }
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            // S5 = 0x80140000 - 1880 = 0x8013F8A8, or 0x8013F970 when 200 is added for nonzero A0.
            // The five FT4 primitives are written at S5, +40, +80, +120 and +160, so one set spans
            // 200 bytes and the two sets sit back to back.
            if (c.A0 == 0) {
                prev = c.V0;
                c.S5 = u32(c.V0 - 1880);
                if (Pgxp.CpuTracking) { Addi(21, 2, (short)(-1880), c.S5, prev); }
            } else {
                prev = c.V0;
                c.S5 = u32(c.V0 - 1880);
                if (Pgxp.CpuTracking) { Addi(21, 2, (short)(-1880), c.S5, prev); }
                prev = c.S5;
                c.S5 = u32(c.S5 + 200);
                if (Pgxp.CpuTracking) { Addi(21, 21, (short)200, c.S5, prev); }
            }
            // S2 is a signed offset that is added to every sprite's fourth argument. It is 0 when
            // A0 is zero and 0xFFFFFFF3 (-13) otherwise. For example, a sum of 100 becomes 87
            // through 32-bit wraparound.
            if (c.A0 == 0) {
                c.S2 = 0;
                if (Pgxp.CpuTracking) { Move(18, 0, c.S2); }
            } else {
                c.S2 = 0;
                if (Pgxp.CpuTracking) { Move(18, 0, c.S2); }
                c.S2 = 4294967283;
                if (Pgxp.CpuTracking) { Const(18, c.S2); }
            }
            // T0 = 0x80110000 + 8028 = 0x80111F5C, the layout table. Its entries are read with
            // signed halfword loads, so negative offsets keep their sign.
            c.T0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(8, c.T0); }
            prev = c.T0;
            c.T0 = u32(c.T0 + 8028);
            if (Pgxp.CpuTracking) { Addi(8, 8, (short)8028, c.T0, prev); }
            // A2 is the record pointer from GP+6352. Its halfwords at +56 and +58 are the base
            // values for every sprite position. The pointer is reloaded before each later sprite
            // because callees do not preserve argument registers.
            c.A2 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(6, u32(c.GP + 6352), c.A2); }
            // S6 = table+298 and S7 = table+296 sit in callee-saved registers, so all eight sprite
            // calls can use them without reloading.
            c.S6 = (uint)(short)b.ReadU16(u32(c.T0 + 298));
            if (Pgxp.CpuTracking) { Lh(22, u32(c.T0 + 298), c.S6); }
            c.S7 = (uint)(short)b.ReadU16(u32(c.T0 + 296));
            if (Pgxp.CpuTracking) { Lh(23, u32(c.T0 + 296), c.S7); }
            c.V0 = (uint)(short)b.ReadU16(u32(c.T0 + 418));
            if (Pgxp.CpuTracking) { Lh(2, u32(c.T0 + 418), c.V0); }
            c.V1 = (uint)(short)b.ReadU16(u32(c.T0 + 496));
            if (Pgxp.CpuTracking) { Lh(3, u32(c.T0 + 496), c.V1); }
            // SP+36 = (table+298) - (table+418). It is spilled because V0 does not survive calls,
            // and only sprite 6 reads it.
            lhs = c.S6;
            rhs = c.V0;
            c.V0 = u32(lhs - rhs);
            if (Pgxp.CpuTracking) { Sub(2, 22, 2, c.V0, lhs, rhs); }
            // S4 is the base third argument, the signed halfword at record+56. It may be reduced
            // by 30 just below.
            c.S4 = (uint)(short)b.ReadU16(u32(c.A2 + 56));
            if (Pgxp.CpuTracking) { Lh(20, u32(c.A2 + 56), c.S4); }
            // SP+44 = (table+296) - (table+496). Only sprite 8 uses it.
            lhs = c.S7;
            rhs = c.V1;
            c.V1 = u32(lhs - rhs);
            if (Pgxp.CpuTracking) { Sub(3, 23, 3, c.V1, lhs, rhs); }
            b.WriteU32(u32(c.SP + 36), c.V0);
            if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 36), c.V0); }
            b.WriteU32(u32(c.SP + 44), c.V1);
            if (Pgxp.CpuTracking) { Sw(3, u32(c.SP + 44), c.V1); }
            // FP is used here as one more callee-saved value and holds table+498. It is added into
            // the fourth argument of sprites 3, 4 and 6.
            c.FP = (uint)(short)b.ReadU16(u32(c.T0 + 498));
            if (Pgxp.CpuTracking) { Lh(30, u32(c.T0 + 498), c.FP); }
            // The halfword at table+416 goes to SP+40 because T0 is not preserved across calls.
            // Sprites 2, 4 and 8 reload it and add it to their third argument.
            c.T0 = (uint)(short)b.ReadU16(u32(c.T0 + 416));
            if (Pgxp.CpuTracking) { Lh(8, u32(c.T0 + 416), c.T0); }
            b.WriteU32(u32(c.SP + 40), c.T0);
            if (Pgxp.CpuTracking) { Sw(8, u32(c.SP + 40), c.T0); }
            // When A1 equals 1, S4 is lowered by 30. This reaches sprites 1, 3 and 7 directly and
            // sprites 5 and 6 through S1 = S4 + S7. Sprites 2, 4 and 8 reload the raw record+56
            // and do not see it. Example: record+56 = 200 gives 170 for sprite 1 and 200 +
            // (table+296) + (table+416) for sprite 2.
            c.T0 = 0x00000001;
            if (Pgxp.CpuTracking) { Const(8, c.T0); }
            if (c.S0 != c.T0) {
                c.V1 = 0x00FF0000;
                if (Pgxp.CpuTracking) { Lui(3, c.V1); }
            } else {
                c.V1 = 0x00FF0000;
                if (Pgxp.CpuTracking) { Lui(3, c.V1); }
                prev = c.S4;
                c.S4 = u32(c.S4 - 30);
                if (Pgxp.CpuTracking) { Addi(20, 20, (short)(-30), c.S4, prev); }
            }
            // V1 = 0x00FF0000 | 22305 = 0x00FF5721, which is stored at GP+6368 below.
            prev = c.V1;
            c.V1 = c.V1 | 22305;
            if (Pgxp.CpuTracking) { Ori(3, 3, (ushort)22305, c.V1, prev); }
            // Sprite 1 is built at S3+1260 with A1 = 14 and A2 = S4, and A3 = record+58 + word at
            // GP+5136 + S2. Example: with 50 and 10 and nonzero A0, A3 = 50 + 10 - 13 = 47.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1260);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1260, c.A0, prev); }
            c.A1 = 14;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.A2 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.A2 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { Move(6, 20, c.A2); }
            // These two global stores happen before the first call, so they are in place by the
            // time any Hud_BuildSprite2 runs.
            b.WriteU32(u32(c.GP + 6368), c.V1);
            if (Pgxp.CpuTracking) { Sw(3, u32(c.GP + 6368), c.V1); }
            b.WriteU8(u32(c.GP + 6364), (byte)(0 & 0xFF));
            if (Pgxp.CpuTracking) { InvalidateMem(u32(c.GP + 6364), 0); }
            // A3 is summed in 32 bits after the halfword has been sign-extended, so negative
            // layout values subtract.
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            // RA is set to the return address the guest code expects before each direct call. Any
            // callee that saves or inspects RA sees a consistent value.
            c.RA = 0x800D3818;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 2 is built at S3+1280 with A1 = 15. A2 = record+56 + S7 + SP+40, and A3 is
            // the same as for sprite 1. The record pointer and SP+40 are reloaded because the
            // previous call may have clobbered V0, A2 and T0.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1280);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1280, c.A0, prev); }
            c.A1 = 15;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.T0 = b.ReadU32(u32(c.SP + 40));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 40), c.T0); }
            c.A2 = (uint)(short)b.ReadU16(u32(c.V0 + 56));
            if (Pgxp.CpuTracking) { Lh(6, u32(c.V0 + 56), c.A2); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            lhs = c.A2;
            rhs = c.S7;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 23, c.A2, lhs, rhs); }
            lhs = c.A2;
            rhs = c.T0;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 8, c.A2, lhs, rhs); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D3848;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 3 is built at S3+1300 with A1 = 16 and A2 = S4. A3 = record+58 + GP+5136 + S6
            // + FP + S2, which adds both table+298 and table+498 to sprite 1's value.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1300);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1300, c.A0, prev); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.A1 = 16;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { Move(6, 20, c.A2); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S6;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 22, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.FP;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 30, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D3874;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 4 is built at S3+1320 with A1 = 17. It uses sprite 2's A2 sum and sprite 3's
            // A3 sum.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1320);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1320, c.A0, prev); }
            c.A1 = 17;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.T0 = b.ReadU32(u32(c.SP + 40));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 40), c.T0); }
            c.A2 = (uint)(short)b.ReadU16(u32(c.V0 + 56));
            if (Pgxp.CpuTracking) { Lh(6, u32(c.V0 + 56), c.A2); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            lhs = c.A2;
            rhs = c.S7;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 23, c.A2, lhs, rhs); }
            lhs = c.A2;
            rhs = c.T0;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 8, c.A2, lhs, rhs); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S6;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 22, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.FP;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 30, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D38AC;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 5 is built at S3+1340. S0 is advanced to A1+20 here and keeps that value for
            // sprite 6.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1340);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1340, c.A0, prev); }
            prev = c.S0;
            c.S0 = u32(c.S0 + 20);
            if (Pgxp.CpuTracking) { Addi(16, 16, (short)20, c.S0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            // S1 = S4 + S7 is stored in a callee-saved register so sprite 6 can reuse the same
            // third argument without recomputing it.
            lhs = c.S4;
            rhs = c.S7;
            c.S1 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(17, 20, 23, c.S1, lhs, rhs); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { Move(6, 17, c.A2); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D38D8;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 6 is built at S3+1360 with the same A1 and A2 as sprite 5. A3 additionally
            // adds S6, FP and SP+36, which is (table+298) - (table+418).
            prev = c.S3;
            c.A0 = u32(c.S3 + 1360);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1360, c.A0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) { Move(6, 17, c.A2); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            c.T0 = b.ReadU32(u32(c.SP + 36));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 36), c.T0); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S6;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 22, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.FP;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 30, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.T0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 8, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D390C;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 7 is built at S3+1380 with A1 = 24 and A2 = S4. A3 = record+58 + GP+5136 + S6
            // + S2, so FP is not added here.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1380);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1380, c.A0, prev); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.A1 = 24;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { Move(6, 20, c.A2); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S6;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 22, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            c.RA = 0x800D3934;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // Sprite 8 is built at S3+1400, also with A1 = 24. A2 = record+56 + S7 + SP+40 +
            // SP+44, and A3 is the same sum as for sprite 7.
            prev = c.S3;
            c.A0 = u32(c.S3 + 1400);
            if (Pgxp.CpuTracking) { Addi(4, 19, (short)1400, c.A0, prev); }
            c.A1 = 24;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.V0 = b.ReadU32(u32(c.GP + 6352));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 6352), c.V0); }
            c.T0 = b.ReadU32(u32(c.SP + 40));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 40), c.T0); }
            c.A2 = (uint)(short)b.ReadU16(u32(c.V0 + 56));
            if (Pgxp.CpuTracking) { Lh(6, u32(c.V0 + 56), c.A2); }
            c.A3 = (uint)(short)b.ReadU16(u32(c.V0 + 58));
            if (Pgxp.CpuTracking) { Lh(7, u32(c.V0 + 58), c.A3); }
            c.V0 = b.ReadU32(u32(c.GP + 5136));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.GP + 5136), c.V0); }
            lhs = c.A2;
            rhs = c.S7;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 23, c.A2, lhs, rhs); }
            lhs = c.A2;
            rhs = c.T0;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 8, c.A2, lhs, rhs); }
            lhs = c.A3;
            rhs = c.V0;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, lhs, rhs); }
            lhs = c.A3;
            rhs = c.S6;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 22, c.A3, lhs, rhs); }
            // SP+44 is loaded after the other terms of the sum, but addition order does not change
            // the 32-bit result.
            c.T0 = b.ReadU32(u32(c.SP + 44));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 44), c.T0); }
            lhs = c.A3;
            rhs = c.S2;
            c.A3 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(7, 7, 18, c.A3, lhs, rhs); }
            lhs = c.A2;
            rhs = c.T0;
            c.A2 = u32(lhs + rhs);
            if (Pgxp.CpuTracking) { Add(6, 6, 8, c.A2, lhs, rhs); }
            c.RA = 0x800D3970;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildSprite2__FP4SPRTiii(c, m);
            // The POLY_F4 gets seven arguments. The pointer SP+32 + 96 goes in A0, then 1, 0 and 0
            // in A1-A3, and 45, 48 and 0 go in the stack slots SP+16, SP+20 and SP+24, where
            // further arguments are passed.
            c.A1 = 1;
            if (Pgxp.CpuTracking) { Const(5, c.A1); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { Move(6, 0, c.A2); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { Move(7, 6, c.A3); }
            c.T0 = b.ReadU32(u32(c.SP + 32));
            if (Pgxp.CpuTracking) { Lw(8, u32(c.SP + 32), c.T0); }
            c.V0 = 0x0000002D;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            b.WriteU32(u32(c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 16), c.V0); }
            c.V0 = 0x00000030;
            if (Pgxp.CpuTracking) { Const(2, c.V0); }
            b.WriteU32(u32(c.SP + 20), c.V0);
            if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 20), c.V0); }
            b.WriteU32(u32(c.SP + 24), 0);
            if (Pgxp.CpuTracking) { Sw(0, u32(c.SP + 24), 0); }
            prev = c.T0;
            c.A0 = u32(c.T0 + 96);
            if (Pgxp.CpuTracking) { Addi(4, 8, (short)96, c.A0, prev); }
            c.RA = 0x800D399C;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
            // The word at 0x801144D0 chooses how the first FT4 is built: nonzero calls the
            // map-mirror builder, zero calls the plain one.
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(2, c.V0); }
            c.V0 = b.ReadU32(u32(c.V0 + 17616));
            if (Pgxp.CpuTracking) { Lw(2, u32(c.V0 + 17616), c.V0); }
            // Both branches pass the same arguments: A0 = S5, A1 = 0x80111F5C + 2400 = 0x801128BC,
            // A2 = A3 = 0, then 0x00800000 | 0x8080 = 0x00808080 at SP+16 and 1 at SP+20.
            if (c.V0 != 0) {
                c.V0 = 0x00800000;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = u32(c.V0 | 32896);
                if (Pgxp.CpuTracking) { Ori(2, 2, (ushort)32896, c.V0, prev); }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) { Move(4, 21, c.A0); }
                c.T0 = 0x80110000;
                if (Pgxp.CpuTracking) { Lui(8, c.T0); }
                prev = c.T0;
                c.T0 = u32(c.T0 + 8028);
                if (Pgxp.CpuTracking) { Addi(8, 8, (short)8028, c.T0, prev); }
                prev = c.T0;
                c.A1 = u32(c.T0 + 2400);
                if (Pgxp.CpuTracking) { Addi(5, 8, (short)2400, c.A1, prev); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { Move(6, 0, c.A2); }
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) { Move(7, 6, c.A3); }
                c.T0 = 1;
                if (Pgxp.CpuTracking) { Const(8, c.T0); }
                b.WriteU32(u32(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 16), c.V0); }
                b.WriteU32(u32(c.SP + 20), c.T0);
                if (Pgxp.CpuTracking) { Sw(8, u32(c.SP + 20), c.T0); }
                c.RA = 0x800D39DC;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                Hud_BuildMapMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
                // S2 no longer holds the sprite offset. Both branches load 0x00800000 into it, and
                // the OR after the branch makes it 0x00808080. It then serves as the SP+16
                // argument for the four remaining calls, with S1 = 1 as the SP+20 argument. Both
                // are callee-saved, so they are not reloaded.
                c.S2 = 0x00800000;
                if (Pgxp.CpuTracking) { Lui(18, c.S2); }
            } else {
                c.V0 = 0x00800000;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                prev = c.V0;
                c.V0 = u32(c.V0 | 32896);
                if (Pgxp.CpuTracking) { Ori(2, 2, (ushort)32896, c.V0, prev); }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) { Move(4, 21, c.A0); }
                c.T0 = 0x80110000;
                if (Pgxp.CpuTracking) { Lui(8, c.T0); }
                prev = c.T0;
                c.T0 = u32(c.T0 + 8028);
                if (Pgxp.CpuTracking) { Addi(8, 8, (short)8028, c.T0, prev); }
                prev = c.T0;
                c.A1 = u32(c.T0 + 2400);
                if (Pgxp.CpuTracking) { Addi(5, 8, (short)2400, c.A1, prev); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { Move(6, 0, c.A2); }
                c.A3 = c.A2;
                if (Pgxp.CpuTracking) { Move(7, 6, c.A3); }
                c.T0 = 1;
                if (Pgxp.CpuTracking) { Const(8, c.T0); }
                b.WriteU32(u32(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking) { Sw(2, u32(c.SP + 16), c.V0); }
                b.WriteU32(u32(c.SP + 20), c.T0);
                if (Pgxp.CpuTracking) { Sw(8, u32(c.SP + 20), c.T0); }
                c.RA = 0x800D3A10;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
                c.S2 = 0x00800000;
                if (Pgxp.CpuTracking) { Lui(18, c.S2); }
            }
            prev = c.S2;
            c.S2 = u32(c.S2 | 32896);
            if (Pgxp.CpuTracking) { Ori(18, 18, (ushort)32896, c.S2, prev); }
            // This FT4 is built at S5+40 from the shape record at 0x80110000 + 10268 = 0x8011281C,
            // with both A2 and A3 set to 0.
            prev = c.S5;
            c.A0 = u32(c.S5 + 40);
            if (Pgxp.CpuTracking) { Addi(4, 21, (short)40, c.A0, prev); }
            c.S0 = 0x80110000;
            if (Pgxp.CpuTracking) { Lui(16, c.S0); }
            prev = c.S0;
            c.S0 = u32(c.S0 + 10268);
            if (Pgxp.CpuTracking) { Addi(16, 16, (short)10268, c.S0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { Move(6, 0, c.A2); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { Move(7, 6, c.A3); }
            c.S1 = 1;
            if (Pgxp.CpuTracking) { Const(17, c.S1); }
            b.WriteU32(u32(c.SP + 16), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, u32(c.SP + 16), c.S2); }
            b.WriteU32(u32(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 20), c.S1); }
            c.RA = 0x800D3A40;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
            // The mirrored copy at S5+80 uses the same shape. Its A2 is the signed halfword at S3
            // + 2256, where S3 = S0 - 2240, which is 16 bytes into that shape record (0x8011282C).
            // This means the shape's own data supplies the offset of its mirror.
            prev = c.S5;
            c.A0 = u32(c.S5 + 80);
            if (Pgxp.CpuTracking) { Addi(4, 21, (short)80, c.A0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            prev = c.S0;
            c.S3 = u32(c.S0 - 2240);
            if (Pgxp.CpuTracking) { Addi(19, 16, (short)(-2240), c.S3, prev); }
            c.A2 = (uint)(short)b.ReadU16(u32(c.S3 + 2256));
            if (Pgxp.CpuTracking) { Lh(6, u32(c.S3 + 2256), c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { Move(7, 0, c.A3); }
            b.WriteU32(u32(c.SP + 16), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, u32(c.SP + 16), c.S2); }
            b.WriteU32(u32(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 20), c.S1); }
            c.RA = 0x800D3A60;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
            // S0 advances by 20 to the next shape record, 0x80112830, which is then built plainly
            // at S5+120.
            prev = c.S5;
            c.A0 = u32(c.S5 + 120);
            if (Pgxp.CpuTracking) { Addi(4, 21, (short)120, c.A0, prev); }
            prev = c.S0;
            c.S0 = u32(c.S0 + 20);
            if (Pgxp.CpuTracking) { Addi(16, 16, (short)20, c.S0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { Move(6, 0, c.A2); }
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { Move(7, 6, c.A3); }
            b.WriteU32(u32(c.SP + 16), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, u32(c.SP + 16), c.S2); }
            b.WriteU32(u32(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 20), c.S1); }
            c.RA = 0x800D3A80;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
            // The second mirrored copy, at S5+160, reads its A2 at S3 + 2276 = 0x80112840. S3 was
            // not advanced, so the extra 20 in the offset lands again 16 bytes into the current
            // shape.
            prev = c.S5;
            c.A0 = u32(c.S5 + 160);
            if (Pgxp.CpuTracking) { Addi(4, 21, (short)160, c.A0, prev); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { Move(5, 16, c.A1); }
            c.A2 = (uint)(short)b.ReadU16(u32(c.S3 + 2276));
            if (Pgxp.CpuTracking) { Lh(6, u32(c.S3 + 2276), c.A2); }
            c.A3 = 0;
            if (Pgxp.CpuTracking) { Move(7, 0, c.A3); }
            b.WriteU32(u32(c.SP + 16), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, u32(c.SP + 16), c.S2); }
            b.WriteU32(u32(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { Sw(17, u32(c.SP + 20), c.S1); }
            c.RA = 0x800D3A9C;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            Hud_BuildMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(c, m);
            // The saved registers are restored from the slots the prologue wrote, so the caller
            // gets its S0-S7, FP and RA back even though the routine used them all.
            c.RA = b.ReadU32(u32(c.SP + 84));
            if (Pgxp.CpuTracking) { Lw(31, u32(c.SP + 84), c.RA); }
            c.FP = b.ReadU32(u32(c.SP + 80));
            if (Pgxp.CpuTracking) { Lw(30, u32(c.SP + 80), c.FP); }
            c.S7 = b.ReadU32(u32(c.SP + 76));
            if (Pgxp.CpuTracking) { Lw(23, u32(c.SP + 76), c.S7); }
            c.S6 = b.ReadU32(u32(c.SP + 72));
            if (Pgxp.CpuTracking) { Lw(22, u32(c.SP + 72), c.S6); }
            c.S5 = b.ReadU32(u32(c.SP + 68));
            if (Pgxp.CpuTracking) { Lw(21, u32(c.SP + 68), c.S5); }
            c.S4 = b.ReadU32(u32(c.SP + 64));
            if (Pgxp.CpuTracking) { Lw(20, u32(c.SP + 64), c.S4); }
            c.S3 = b.ReadU32(u32(c.SP + 60));
            if (Pgxp.CpuTracking) { Lw(19, u32(c.SP + 60), c.S3); }
            c.S2 = b.ReadU32(u32(c.SP + 56));
            if (Pgxp.CpuTracking) { Lw(18, u32(c.SP + 56), c.S2); }
            c.S1 = b.ReadU32(u32(c.SP + 52));
            if (Pgxp.CpuTracking) { Lw(17, u32(c.SP + 52), c.S1); }
            c.S0 = b.ReadU32(u32(c.SP + 48));
            if (Pgxp.CpuTracking) { Lw(16, u32(c.SP + 48), c.S0); }
            // Releasing the 88 bytes returns SP to its value on entry, which keeps the caller's
            // stack balanced.
            prev = c.SP;
            c.SP = u32(c.SP + 88);
            if (Pgxp.CpuTracking) { Addi(29, 29, (short)88, c.SP, prev); }
            return;
        }
    }
    // The C-style casts this file's code is written with: u32 and i32 reinterpret the 32 bits.
    file static class CCasts { public static uint u32(uint v) => v; public static uint u32(int v) => unchecked((uint)v); public static int i32(uint v) => unchecked((int)v); }
}
