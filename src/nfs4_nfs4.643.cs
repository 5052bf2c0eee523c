/*
 * Walks the object records of one chunk and draws each record that passes its filters, returning
 * in V0 the sum of the values the draw calls return. The chunk info in A1 supplies a pointer to a
 * record block whose first word is the record count, plus four settings: a draw-argument override,
 * a clipping switch, a squared-distance limit and an optional per-object halfword array. Type-1
 * records go through ObjectClipped, a distance test and DrawObjectSimple. Types 3 and 7 first get
 * a time from DrawW_GetAnimationTime and a position and rotation from Anim_GetRotPos, then a
 * distance test and DrawObjectTransform, and Flare_Halo2 if a flag bit is set. State lives in
 * emulated registers and a 168-byte stack frame, and the saved registers are restored before
 * return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint prev, lhs, rhs;
            // Reserves a 168-byte frame. Saved registers sit at 128–164 and locals at 104–120. Two
            // three-word coordinate areas sit at 72 and 88, a buffer starts at 32, and outgoing
            // stack arguments use 16–24.
            prev = c.SP;
            c.SP = c.SP - 168;
            // Each Pgxp call mirrors the operation just performed into the precision-tracking
            // model, and only when CpuTracking is on. The emulated values are computed before it
            // and do not depend on it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-168)), c.SP, prev);
            b.WriteU32(c.SP + 156, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 156, c.S7);
            // The view pointer stays in S7 for the whole loop. It is the first argument to the
            // clip, draw and flare calls and the second argument to both distance calls.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            b.WriteU32(c.SP + 164, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 164, c.RA);
            b.WriteU32(c.SP + 160, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 160, c.FP);
            b.WriteU32(c.SP + 152, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 152, c.S6);
            b.WriteU32(c.SP + 148, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 148, c.S5);
            b.WriteU32(c.SP + 144, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 144, c.S4);
            b.WriteU32(c.SP + 140, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 140, c.S3);
            b.WriteU32(c.SP + 136, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 136, c.S2);
            b.WriteU32(c.SP + 132, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 132, c.S1);
            b.WriteU32(c.SP + 128, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 128, c.S0);
            // The word at A1+4 points at the record block. Its first word is the record count, and
            // the first record follows 4 bytes later in S0.
            c.V0 = b.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
            // S5 accumulates the V0 values returned by DrawObjectSimple and DrawObjectTransform.
            // It becomes the return value.
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            prev = c.V0;
            c.S0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 4, c.S0, prev);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // FP holds the fixed address 528482304 for the whole call. It is passed as the cache
            // argument to ObjectClipped, both draw calls and Flare_Halo2.
            c.FP = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
            // With a count of zero the loop is skipped, and the fall-through below returns S5,
            // which is still 0.
            if (c.V0 == 0) {
                b.WriteU32(c.SP + 104, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104, c.V0);
            } else {
                b.WriteU32(c.SP + 104, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104, c.V0);
                // The chunk settings are read once and parked because the argument registers are
                // reused by every call: A1+16 goes to SP+108, A1+8 to SP+112, A1+20 to SP+116, and
                // A1+12 stays in S6.
                c.T0 = b.ReadU32(c.A1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 16, c.T0);
                c.V0 = 528482304;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.SP + 108, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 108, c.T0);
                c.T0 = b.ReadU32(c.A1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 8, c.T0);
                prev = c.V0;
                c.V0 = c.V0 | 20;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 20, c.V0, prev);
                b.WriteU32(c.SP + 112, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 112, c.T0);
                c.S6 = b.ReadU32(c.A1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.A1 + 12, c.S6);
                // A1 is overwritten by its own load, so every other field of the chunk info must
                // already have been read.
                c.A1 = b.ReadU32(c.A1 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 20, c.A1);
                c.T0 = 528482304;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                prev = c.T0;
                c.T0 = c.T0 | 20;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 20, c.T0, prev);
                b.WriteU32(c.SP + 116, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 116, c.A1);
                // V0 and T0 both equal FP|20, which is 528482324 because the low bits of FP are
                // zero. These stores clear the words at FP+48, FP+44 and FP+40.
                b.WriteU32(c.V0 + 28, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28, 0);
                b.WriteU32(c.V0 + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24, 0);
                b.WriteU32(c.FP + 40, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.FP + 40, 0);
                // The loads at T0+20, +24 and +28 read FP+40, +44 and +48, which were just
                // cleared. So GTE control registers 5, 6 and 7 are each set to 0 before any object
                // is drawn.
                c.T4 = b.ReadU32(c.T0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T0 + 20, c.T4);
                c.T5 = b.ReadU32(c.T0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T0 + 24, c.T5);
                Gte.WriteControl(5, c.T4);
                c.T6 = b.ReadU32(c.T0 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T0 + 28, c.T6);
                Gte.WriteControl(6, c.T5);
                Gte.WriteControl(7, c.T6);
                // S4 is the record index. S3 points at the coordinate area at SP+72 that the
                // animated path fills and measures.
                c.S4 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
                prev = c.SP;
                c.S3 = c.SP + 72;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 72, c.S3, prev);
                prev = c.SP;
                // SP+120 keeps the address of the buffer at SP+32, reloaded whenever the animated
                // path needs it.
                c.T0 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 32, c.T0, prev);
                b.WriteU32(c.SP + 120, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 120, c.T0);
                while (true) {
                    Interrupts.Poll(c, m);
                    // The count is compared as signed, so a count with its top bit set exits on
                    // the first pass and draws nothing.
                    c.T0 = b.ReadU32(c.SP + 104);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 104, c.T0);
                    lhs = c.S4;
                    rhs = c.T0;
                    c.V0 = (int)lhs < (int)(rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 8, c.V0, lhs, rhs);
                    // Loop exit: V0 takes the running total, and control jumps straight to the
                    // register restore.
                    if (c.V0 == 0) {
                        c.V0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
                        goto L2;
                    }
                    c.V0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
                    c.T0 = b.ReadU32(c.SP + 116);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 116, c.T0);
                    // With no per-object array every record proceeds. With one, the halfword at
                    // index S4 must have bit 12 set. For example, 0x1000 >> 12 = 1, then ^1 = 0,
                    // then &1 = 0, so the record is kept. 0x0FFF gives 0, then 1, so it skips to
                    // L1.
                    if (c.T0 == 0) {
                        prev = c.S4;
                        c.V0 = c.S4 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, prev);
                    } else {
                        prev = c.S4;
                        c.V0 = c.S4 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        c.V0 = b.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 >> 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 12, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 ^ 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
                        if (c.V0 != 0) goto L1;
                    }
                    // S2 is the last argument for the draw calls. It is the chunk's A1+16 value
                    // when nonzero. Otherwise it is a sign-extended byte from a fixed table,
                    // indexed by the record's unsigned byte at offset 4.
                    c.S2 = b.ReadU32(c.SP + 108);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 108, c.S2);
                    if (c.S2 == 0) {
                        c.V0 = b.ReadU8(c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        prev = c.V1;
                        c.V1 = c.V1 - 5368;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-5368)), c.V1, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        c.S2 = (uint)((sbyte)b.ReadU8(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    }
                    // The record's byte at offset 2 selects the path. 1 falls through to the
                    // simple draw, 3 and 7 jump to L0, and 0 or any other value skips the record.
                    // The byte is zero-extended, so the < 2 test after the check for 1 catches
                    // only 0.
                    c.V1 = b.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        prev = c.V1;
                        c.V0 = (int)c.V1 < (int)(2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
                    } else {
                        prev = c.V1;
                        c.V0 = (int)c.V1 < (int)(2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, prev);
                        if (c.V0 != 0) {
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L1;
                        }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            c.V0 = 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L0;
                        }
                        c.V0 = 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) goto L1;
                        goto L0;
                    }
                    // The signed halfword at offset 6 indexes a table of four-byte
                    // object-definition pointers whose base is read from a fixed address; for
                    // example, index 5 reads base + 20. A1 keeps this index as ObjectClipped's
                    // second argument.
                    c.A1 = (uint)((short)b.ReadU16(c.S0 + 6));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 6, c.A1);
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 6212);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212, c.V1);
                    c.T0 = b.ReadU32(c.SP + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 112, c.T0);
                    prev = c.A1;
                    c.V0 = c.A1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.S1 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
                    // The clipping test runs only when the chunk's A1+8 value is nonzero. It
                    // passes the view, the index, the record position at offset 8 and FP, and a
                    // nonzero result skips the record.
                    if (c.T0 == 0) {
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    } else {
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        prev = c.S0;
                        c.A2 = c.S0 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 8, c.A2, prev);
                        c.A3 = c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                        // RA is set to this call site's return address before each call, so
                        // callees see the return address the emulated machine would hold.
                        c.RA = 2148304764;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache(c, m);
                        if (c.V0 != 0) goto L1;
                    }
                    // An S6 of 0xFFFFFFFF (-1) disables the distance test. Otherwise the squared
                    // XZ distance between the record position at offset 8 and the view's
                    // coordinate at offset 8 must be strictly below S6 as a signed value, or the
                    // record is skipped. Equal counts as too far.
                    c.T0 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    if (c.S6 == c.T0) {
                        prev = c.S0;
                        c.A0 = c.S0 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 8, c.A0, prev);
                    } else {
                        prev = c.S0;
                        c.A0 = c.S0 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 8, c.A0, prev);
                        prev = c.S7;
                        c.A1 = c.S7 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 8, c.A1, prev);
                        c.RA = 2148304792;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        xzsquaredist32__FP8coorddefT0(c, m);
                        lhs = c.V0;
                        rhs = c.S6;
                        c.V0 = (int)lhs < (int)(rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 22, c.V0, lhs, rhs);
                        if (c.V0 == 0) goto L1;
                    }
                    // DrawObjectSimple gets the view, FP, the object definition and the record
                    // position in A0–A3, and S2 as a fifth argument at SP+16. Its V0 is added into
                    // the running total.
                    b.WriteU32(c.SP + 16, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                    c.A0 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    prev = c.S0;
                    c.A3 = c.S0 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 8, c.A3, prev);
                    c.RA = 2148304828;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawObjectSimple__FP13DRender_tViewP11Draw_DCacheP13Trk_ObjectDefP8coorddefi(c, m);
                    lhs = c.S5;
                    rhs = c.V0;
                    c.S5 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, lhs, rhs);
                    goto L1;
                    // Animated records (types 3 and 7) start here. The animation time becomes the
                    // third argument of Anim_GetRotPos, which also gets the record, the constant
                    // 1, the coordinate area at SP+72 and, on the stack, the buffer at SP+32.
                    L0: _ = 0;
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148304844;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawW_GetAnimationTime__FP15Trk_AnimateInst(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    c.T0 = b.ReadU32(c.SP + 120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 120, c.T0);
                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                    b.WriteU32(c.SP + 16, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
                    c.RA = 2148304872;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef(c, m);
                    // The same -1 rule and strict signed limit apply here, but the distance is
                    // measured from the coordinate at SP+72 rather than from the record's own
                    // position at offset 8.
                    c.T0 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    if (c.S6 == c.T0) {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    } else {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        prev = c.S7;
                        c.A1 = c.S7 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 8, c.A1, prev);
                        c.RA = 2148304892;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        xzsquaredist32__FP8coorddefT0(c, m);
                        lhs = c.V0;
                        rhs = c.S6;
                        c.V0 = (int)lhs < (int)(rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 22, c.V0, lhs, rhs);
                        if (c.V0 == 0) goto L1;
                    }
                    // DrawObjectTransform takes the view, FP, the SP+32 buffer and the object
                    // definition, looked up by the offset-6 index as in the simple path. On the
                    // stack it gets the SP+72 coordinate, S2 and -1 at SP+16, 20 and 24.
                    c.A0 = c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    c.V0 = (uint)((short)b.ReadU16(c.S0 + 6));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 6212);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212, c.V1);
                    c.A2 = b.ReadU32(c.SP + 120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 120, c.A2);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    c.S1 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0, c.S1);
                    c.T0 = 4294967295;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    b.WriteU32(c.SP + 16, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
                    b.WriteU32(c.SP + 20, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                    b.WriteU32(c.SP + 24, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24, c.T0);
                    c.A3 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                    c.RA = 2148304964;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);
                    // The transform result joins the total on both branches. Bit 1 (mask 2) of the
                    // record's byte at offset 5 additionally draws a flare.
                    c.V1 = b.ReadU8(c.S0 + 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V1;
                    c.V1 = c.V1 & 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 2, c.V1, prev);
                    if (c.V1 == 0) {
                        lhs = c.S5;
                        rhs = c.V0;
                        c.S5 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, lhs, rhs);
                    } else {
                        lhs = c.S5;
                        rhs = c.V0;
                        c.S5 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, lhs, rhs);
                        c.A0 = c.S7;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
                        c.A1 = 4294967295;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // The flare position at SP+88, 92 and 96 is each SP+72 coordinate word
                        // minus 16 times the buffer word 24, 28 or 32 bytes into SP+32. For
                        // example, 1000 at SP+72 and 10 at SP+56 give 1000 - 160 = 840.
                        c.V0 = b.ReadU32(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
                        c.V1 = b.ReadU32(c.SP + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        c.V0 = b.ReadU32(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60, c.V0);
                        c.A2 = 30;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        b.WriteU32(c.SP + 88, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 88, c.V1);
                        c.V1 = b.ReadU32(c.SP + 76);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        c.V0 = b.ReadU32(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
                        c.A3 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                        b.WriteU32(c.SP + 92, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 92, c.V1);
                        c.V1 = b.ReadU32(c.SP + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        prev = c.SP;
                        c.V0 = c.SP + 88;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, prev);
                        b.WriteU32(c.SP + 96, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 96, c.V1);
                        // Flare_Halo2 receives the view, -1, 30 and the SP+72 coordinate in
                        // registers, and the SP+88 position and FP at SP+16 and SP+20. Its own V0
                        // is not added to the total.
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        b.WriteU32(c.SP + 20, c.FP);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 20, c.FP);
                        c.RA = 2148305076;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache(c, m);
                    }
                    // Every path that handles or skips a record ends here. Records vary in size,
                    // and the signed halfword at a record's start is its byte length, so a length
                    // of 24 puts the next record 24 bytes later. The length must be positive for
                    // the walk to move forward.
                    L1: _ = 0;
                    c.V0 = (uint)((short)b.ReadU16(c.S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.S0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
                    prev = c.S4;
                    c.S4 = c.S4 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, prev);
                }
            }
            // Reached only when the count was zero. It returns S5, which is 0 on this path.
            c.V0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 21, c.V0);
            // L2 is the shared exit. It restores RA, FP and S0–S7 from the frame slots written on
            // entry, leaving V0 as the result.
            L2: _ = 0;
            c.RA = b.ReadU32(c.SP + 164);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 164, c.RA);
            c.FP = b.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 160, c.FP);
            c.S7 = b.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 156, c.S7);
            c.S6 = b.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 152, c.S6);
            c.S5 = b.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 148, c.S5);
            c.S4 = b.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 144, c.S4);
            c.S3 = b.ReadU32(c.SP + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 140, c.S3);
            c.S2 = b.ReadU32(c.SP + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 136, c.S2);
            c.S1 = b.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 132, c.S1);
            c.S0 = b.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 128, c.S0);
            // Releases the 168-byte frame, returning SP to its value on entry.
            prev = c.SP;
            c.SP = c.SP + 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 168, c.SP, prev);
        }
    }
}
