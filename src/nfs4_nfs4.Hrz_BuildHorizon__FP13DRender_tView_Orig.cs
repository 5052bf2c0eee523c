/*
 * Builds one screen-space quad for each gap between 17 projected points, then optionally adds
 * lightning, a moon flare, stars and sky. It runs on an emulated register file (CpuContext) and
 * memory (PSMemory). The view in A0 supplies the rotation matrix, and 17 vectors are projected
 * into a work area based at S6. The point with the largest per-point word is found, and two
 * vectors above it are projected to get two offsets that shift every point into two rows. Further
 * rows come from Horizon_InterpolateLineSCoords, and each of the 16 segments becomes a 52-byte
 * packet linked into a list. A screen distance capped at the start is restored last.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the view pointer in A0 and uses a 128-byte frame. SP+16 and SP+20 carry the fifth and
    /// sixth call arguments, SP+24..35 and SP+40..55 are scratch vectors, and SP+56..75 hold
    /// projected points and GTE staging. SP+76 holds a constant passed by address, SP+80 the saved
    /// screen distance, and SP+88..127 the saved S0-S7, FP and RA. There is no early return, so
    /// every path reaches the restore at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_BuildHorizon__FP13DRender_tView_Orig(CpuContext c, IMemory m) {
        // The cast throws if m is some other IMemory implementation. All reads and writes below go
        // through mem, while m is passed on to every call.
        PSMemory mem = (PSMemory)m;
        // before, lhs and rhs keep operand values from before a register is overwritten, so the
        // precision tracker can be given both inputs and the result. gteData carries words between
        // memory and the GTE.
        uint before, lhs, rhs, gteData;
        before = c.SP;
        // Opens the frame. The matching +128 at the bottom must stay paired with it, because every
        // saved-register slot is addressed from the lowered SP.
        c.SP -= 128;
        // Each guarded PgxpCpu call repeats the preceding operation for the tracker, naming
        // registers by number (29 is SP, 31 is RA). These calls run only while Pgxp.CpuTracking is
        // on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, before);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        // A0 is about to carry the memset destination, so the view pointer moves to S0, whose old
        // value was stored at SP+88 just before.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // The value built here is parked at SP+76 and used only later, by address, as the fourth
        // argument of the per-segment interpolation call.
        c.V0 = 65536;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        before = c.V0;
        c.V0 |= 1966;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1966, c.V0, before);
        before = c.SP;
        // memset(SP+24, 0, 12) clears three words that are then handed to HrzSetPsxTranslation.
        // The arguments sit in A0-A2 as the MIPS call convention places them.
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, before);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA has to be stored before it is overwritten with the return value set up for memset.
        // S1-S7 and FP are all changed by the loops and calls below, so each is saved here and
        // reloaded at the end.
        mem.WriteU32(c.SP + 124, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124, c.RA);
        mem.WriteU32(c.SP + 120, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 120, c.FP);
        mem.WriteU32(c.SP + 116, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 116, c.S7);
        mem.WriteU32(c.SP + 112, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 112, c.S6);
        mem.WriteU32(c.SP + 108, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 108, c.S5);
        mem.WriteU32(c.SP + 104, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104, c.S4);
        mem.WriteU32(c.SP + 100, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100, c.S3);
        mem.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
        mem.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
        mem.WriteU32(c.SP + 76, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76, c.V0);
        // Every call is preceded by loading RA with a fixed value, the same as a jump-and-link
        // would leave in it.
        c.RA = 2148344008;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        memset(c, m);
        // Reads a global word and compares it signed against 701. Values of 700 or less, negatives
        // included, leave SP+80 at 0, so nothing is restored later. A larger value is saved at
        // SP+80 and SetGeomScreen is called with 700 for the work below. For example, 900 is
        // capped and restored at the end, while 650 is left alone.
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 - 9520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9520, c.V1);
        // S6 keeps the work-area base for the whole function. It is built by a Lui, so its low 16
        // bits are zero, and every later S6 | k equals S6 + k.
        c.S6 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, c.S6);
        before = c.V1;
        c.V0 = (int)c.V1 < 701 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 701, c.V0, before);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 80, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80, 0);
        } else {
            // Both branches clear SP+80 first. Here it is then overwritten with the value, so
            // SP+80 ends as either 0 or the value being capped.
            mem.WriteU32(c.SP + 80, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80, 0);
            mem.WriteU32(c.SP + 80, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 80, c.V1);
            c.A0 = 700;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148344044;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetGeomScreen(c, m);
        }
        before = c.S0;
        // HrzSetPsxMatrix receives the matrix stored at offset 68 of the view. This is the only
        // use of the view pointer, and S0 is reused for other addresses later.
        c.A0 = c.S0 + 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 68, c.A0, before);
        c.RA = 2148344052;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        HrzSetPsxMatrix__FP10matrixtdef(c, m);
        before = c.SP;
        // The translation comes from the 12 bytes memset cleared, so the projections below depend
        // on the rotation alone.
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, before);
        c.RA = 2148344060;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        HrzSetPsxTranslation__FP8coorddef(c, m);
        // Passes a count of 17, the table pointer from GP+4924 and two output areas. The loops
        // below read a signed word per point at S6+292+4i and a 16-bit x,y pair per point at
        // S6+88+4i, for i from 0 to 16.
        c.A0 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = mem.ReadU32(c.GP + 4924);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 4924, c.A1);
        c.A2 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        before = c.A2;
        c.A2 |= 292;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 292, c.A2, before);
        c.A3 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        before = c.A3;
        c.A3 |= 88;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 88, c.A3, before);
        c.RA = 2148344088;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hrz_RotProj16__FiP7SVECTORPiP7DVECTOR(c, m);
        // Finds the index T0 of the largest signed word among the first 16 entries at S6+292. A1
        // starts at 0, so if none is positive T0 stays 0, and the strict < keeps the earliest
        // index on ties. For example, values 5, 9, 9, 3 give T0 = 1. The 17th entry is never
        // examined here.
        c.T0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
        c.A1 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 8, c.A1);
        c.A0 = 528482304;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        before = c.A0;
        c.A0 |= 292;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 292, c.A0, before);
        c.A3 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
        while (true) {
            // Every loop in this function starts each pass with an interrupt poll.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            lhs = c.A1;
            rhs = c.V1;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
            if (c.V0 != 0) {
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                c.T0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
            }
            before = c.A3;
            c.A3 = c.A3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, before);
            before = c.A3;
            c.V0 = (int)c.A3 < 16 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 16, c.V0, before);
            // The exit test comes before the pointer step, so on the last pass A0 is not advanced
            // inside the loop.
            if (c.V0 == 0) break;
            before = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, before);
        }
        before = c.A0;
        c.A0 = c.A0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, before);
        before = c.T0;
        // Entries in the GP+4924 table are 8 bytes apart, so T0 << 3 addresses the chosen vector.
        // Its x and z go into two 3-halfword vectors, and A1 is the pointer read from GP+4916. The
        // vector at SP+40 gets y = [A1+8] + [A1+12], and the one at SP+48 gets y = [A1+8]. With
        // 100 and 50 those y values are 150 and 100. The sum is cut to 16 bits on store, so it
        // wraps like a signed halfword add.
        c.A0 = c.T0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 3, c.A0, before);
        c.V0 = mem.ReadU32(c.GP + 4924);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4924, c.V0);
        c.A1 = mem.ReadU32(c.GP + 4916);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 4916, c.A1);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
        c.V0 = mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        mem.WriteU16(c.SP + 40, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
        // [A1+8] is read twice, once for each vector; only its low 16 bits reach the stack.
        c.V0 = mem.ReadU16(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 8, c.V0);
        c.V1 = mem.ReadU16(c.A1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 12, c.V1);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 42, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
        c.V0 = mem.ReadU16(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4, c.V0);
        mem.WriteU16(c.SP + 44, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
        c.V0 = mem.ReadU16(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
        mem.WriteU16(c.SP + 48, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
        c.V0 = mem.ReadU16(c.A1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 8, c.V0);
        mem.WriteU16(c.SP + 50, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50, c.V0);
        c.V0 = mem.ReadU16(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 4, c.V0);
        before = c.SP;
        // A0 is set to SP+64 before the last halfword store. Both copies into SP+64 and all four
        // GTE loads use this address.
        c.A0 = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, before);
        mem.WriteU16(c.SP + 52, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 52, c.V0);
        // Copies the 8 bytes at SP+48 to SP+64 with paired unaligned left/right word accesses.
        // Each Invalidate tells the tracker the register or memory word no longer has a precise
        // value.
        c.T1 = mem.ReadWordLeft(c.T1, c.SP + 51);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.SP + 55);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteWordLeft(c.SP + 67, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T1);
        mem.WriteWordRight(c.SP + 64, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T1);
        mem.WriteWordLeft(c.SP + 71, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T2);
        mem.WriteWordRight(c.SP + 68, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T2);
        // Loads the vector into GTE data registers 0 and 1 and runs Rtps to transform it with the
        // matrix and translation set above. The projected screen XY is read from register 14 into
        // SP+72. Unlike the guarded calls, the Lwc2 and Swc2 tracker calls run every time.
        gteData = mem.ReadU32(c.A0);
        RecompOne.Runtime.Gte.Write(0, gteData);
        PgxpCpu.Lwc2(0, c.A0, gteData);
        gteData = mem.ReadU32(c.A0 + 4);
        RecompOne.Runtime.Gte.Write(1, gteData);
        PgxpCpu.Lwc2(1, c.A0 + 4, gteData);
        RecompOne.Runtime.Gte.Rtps(12, false);
        before = c.SP;
        c.V1 = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 72, c.V1, before);
        gteData = RecompOne.Runtime.Gte.Read(14);
        mem.WriteU32(c.V1, gteData);
        PgxpCpu.Swc2(14, c.V1, gteData);
        // The projection of the SP+48 vector is kept at SP+60, because SP+72 is reused by the next
        // projection.
        c.V0 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72, c.V0);
        mem.WriteU32(c.SP + 60, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
        // Same copy and projection for the SP+40 vector, the one with the summed y. V1 still
        // points at SP+72 from the first pass, and the result is moved to SP+56.
        c.T1 = mem.ReadWordLeft(c.T1, c.SP + 43);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.SP + 47);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteWordLeft(c.SP + 67, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T1);
        mem.WriteWordRight(c.SP + 64, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T1);
        mem.WriteWordLeft(c.SP + 71, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T2);
        mem.WriteWordRight(c.SP + 68, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T2);
        gteData = mem.ReadU32(c.A0);
        RecompOne.Runtime.Gte.Write(0, gteData);
        PgxpCpu.Lwc2(0, c.A0, gteData);
        gteData = mem.ReadU32(c.A0 + 4);
        RecompOne.Runtime.Gte.Write(1, gteData);
        PgxpCpu.Lwc2(1, c.A0 + 4, gteData);
        RecompOne.Runtime.Gte.Rtps(12, false);
        gteData = RecompOne.Runtime.Gte.Read(14);
        mem.WriteU32(c.V1, gteData);
        PgxpCpu.Swc2(14, c.V1, gteData);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.V0 = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 72, c.V0);
        // A1 and A0 become dx and dy, the signed difference between the SP+56 projection and
        // projected point T0 at S6+88; T0 << 2 indexes the 4-byte pairs. For example, point (160,
        // 90) and projection (160, 60) give dx = 0, dy = -30.
        c.A2 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        mem.WriteU32(c.SP + 56, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        before = c.T0;
        c.V0 = c.T0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, before);
        lhs = c.S6;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, lhs, rhs);
        // The sign-extending halfword loads let dx and dy come out negative.
        c.A1 = (uint)(short)mem.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 56, c.A1);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 88, c.V1);
        c.A0 = (uint)(short)mem.ReadU16(c.SP + 58);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 58, c.A0);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 90);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 90, c.V0);
        lhs = c.A1;
        rhs = c.V1;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
        // Each of the 17 points whose word at S6+292 is positive is written, moved by (dx, dy),
        // into a second array at S6+20+4i. Points with a zero or negative word keep whatever that
        // array already held. The adds wrap to 16 bits on store.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 292);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 292, c.V0);
            if ((int)c.V0 > 0) {
                c.V0 = mem.ReadU16(c.A2 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 88, c.V0);
                c.V1 = mem.ReadU16(c.A2 + 90);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 90, c.V1);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                // A2+20 lies 68 bytes below A2+88, so the shifted copy fills S6+20 up to just
                // before the S6+88 array starts.
                mem.WriteU16(c.A2 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20, c.V0);
                mem.WriteU16(c.A2 + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 22, c.V1);
            }
            before = c.A3;
            c.A3 = c.A3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, before);
            before = c.A3;
            c.V0 = (int)c.A3 < 17 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 17, c.V0, before);
            // This loop runs 17 passes against 16 in the search, so the 17th point is shifted too.
            if (c.V0 == 0) break;
            before = c.A2;
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, before);
        }
        before = c.A2;
        c.A2 = c.A2 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, before);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // Second pass with the SP+60 projection, shifting the S6+88 array in place. It must follow
        // the first pass, which reads S6+88 unmodified. dx and dy are taken before the loop
        // because entry T0 itself is overwritten during it.
        c.A2 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        before = c.T0;
        c.V0 = c.T0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, before);
        lhs = c.S6;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, lhs, rhs);
        c.A1 = (uint)(short)mem.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 60, c.A1);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 88, c.V1);
        c.A0 = (uint)(short)mem.ReadU16(c.SP + 62);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 62, c.A0);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 90);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 90, c.V0);
        lhs = c.A1;
        rhs = c.V1;
        c.A1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
        lhs = c.A0;
        rhs = c.V0;
        c.A0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A2 + 292);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 292, c.V0);
            if ((int)c.V0 > 0) {
                c.V0 = mem.ReadU16(c.A2 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 88, c.V0);
                c.V1 = mem.ReadU16(c.A2 + 90);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 90, c.V1);
                lhs = c.V0;
                rhs = c.A1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                lhs = c.V1;
                rhs = c.A0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                // Each entry is read and then written back in the same pass, so it is shifted
                // exactly once.
                mem.WriteU16(c.A2 + 88, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 88, c.V0);
                mem.WriteU16(c.A2 + 90, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 90, c.V1);
            }
            before = c.A3;
            c.A3 = c.A3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, before);
            before = c.A3;
            c.V0 = (int)c.A3 < 17 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 17, c.V0, before);
            if (c.V0 == 0) break;
            before = c.A2;
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, before);
        }
        before = c.A2;
        c.A2 = c.A2 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, before);
        // First of two interpolation calls sharing the fourth argument (a global-block address
        // kept in S0) and the stack arguments 16 and 1. The second call moves both input pointers
        // on by one 4-byte entry and writes to S6+224 instead of S6+156. Those two regions are 68
        // bytes, or 17 words, apart, and the segment loop reads word i of each as a point.
        before = c.S6;
        c.A0 = c.S6 | 156;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 22, 156, c.A0, before);
        before = c.S6;
        c.A1 = c.S6 | 88;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 22, 88, c.A1, before);
        before = c.S6;
        c.A2 = c.S6 | 20;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 22, 20, c.A2, before);
        c.S0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        before = c.S0;
        c.S0 = c.S0 + 7020;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 7020, c.S0, before);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        // S2 and S1 are callee-saved, so 16 and 1 survive the first call and are stored again for
        // the second.
        c.S2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        mem.WriteU32(c.SP + 16, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.RA = 2148344620;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii(c, m);
        before = c.S6;
        c.A0 = c.S6 | 224;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 22, 224, c.A0, before);
        before = c.S6;
        c.A1 = c.S6 | 92;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 22, 92, c.A1, before);
        before = c.S6;
        c.A2 = c.S6 | 24;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 22, 24, c.A2, before);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        mem.WriteU32(c.SP + 16, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.RA = 2148344648;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii(c, m);
        // A zero halfword in the global block at offset 17776, four bytes past the 17772 base used
        // later, skips all quad building.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 17776);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 17776, c.V0);
        if (c.V0 == 0) {
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        } else {
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            // S7 is a mask of the low 24 bits used to splice list links, and FP points to a
            // per-segment word table. S3 walks the point arrays, S2 is the byte offset 4*i, S5 =
            // S2 + 4 indexes point i+1, and S4 is i. S3 == S6 + S2 holds throughout.
            c.S7 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
            before = c.S7;
            c.S7 = c.S7 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, 65535, c.S7, before);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            before = c.V0;
            c.FP = c.V0 + 6952;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 6952, c.FP, before);
            c.S3 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
            c.S2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
            c.S5 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            // Visits the 16 segments between neighbouring points. The do { } while (false) gives a
            // skip path: each break leaves the current segment, and the four counters below still
            // advance.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                before = c.S4;
                c.V0 = (int)c.S4 < 16 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 16, c.V0, before);
                if (c.V0 == 0) break;
                do {
                    // A segment is kept when either endpoint's word at +292 is 16000 or more, and
                    // skipped when both are below. For example, 15000 and 20000 keep it, while
                    // 15000 and 12000 skip it.
                    c.V0 = mem.ReadU32(c.S3 + 292);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 292, c.V0);
                    before = c.V0;
                    c.V0 = (int)c.V0 < 16000 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16000, c.V0, before);
                    if (c.V0 == 0) {
                        lhs = c.S6;
                        rhs = c.S5;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 21, c.V0, lhs, rhs);
                    } else {
                        lhs = c.S6;
                        rhs = c.S5;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 21, c.V0, lhs, rhs);
                        c.V0 = mem.ReadU32(c.V0 + 292);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 292, c.V0);
                        before = c.V0;
                        c.V0 = (int)c.V0 < 16000 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16000, c.V0, before);
                        if (c.V0 != 0) break;
                    }
                    // Gathers four corners as x,y word pairs at SP+40, +44, +48 and +52: entry i
                    // from S6+156 and S6+224, then point i+1 and point i from S6+88. The byte-wise
                    // copies do not need aligned addresses.
                    lhs = c.S6;
                    rhs = c.S5;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 21, c.V0, lhs, rhs);
                    c.T1 = mem.ReadWordLeft(c.T1, c.S3 + 159);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = mem.ReadWordRight(c.T1, c.S3 + 156);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    mem.WriteWordLeft(c.SP + 43, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T1);
                    mem.WriteWordRight(c.SP + 40, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T1);
                    c.T1 = mem.ReadWordLeft(c.T1, c.S3 + 227);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = mem.ReadWordRight(c.T1, c.S3 + 224);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    mem.WriteWordLeft(c.SP + 47, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
                    mem.WriteWordRight(c.SP + 44, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
                    // V0 is S6 + S5 here, so V0+88 is point i+1, the same address as S3+92.
                    c.T1 = mem.ReadWordLeft(c.T1, c.V0 + 91);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = mem.ReadWordRight(c.T1, c.V0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    mem.WriteWordLeft(c.SP + 51, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51, c.T1);
                    mem.WriteWordRight(c.SP + 48, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48, c.T1);
                    c.T1 = mem.ReadWordLeft(c.T1, c.S3 + 91);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = mem.ReadWordRight(c.T1, c.S3 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    mem.WriteWordLeft(c.SP + 55, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55, c.T1);
                    mem.WriteWordRight(c.SP + 52, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.T1);
                    // Skips the segment when all four x values are negative. All corners must lie
                    // past the same edge to reject it; x = -5, -3, 2, -7 is kept.
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 40, c.V0);
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 44);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 48, c.V0);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 52);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 52, c.V0);
                                if ((int)c.V0 < 0) break;
                            }
                        }
                    }
                    // The limit at S6+16 is read zero-extended, then sign-extended by << 16 and >>
                    // 16, so 0xFFFF becomes -1. The segment is skipped when every x is greater
                    // than this limit.
                    c.V0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16, c.V0);
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 40, c.V1);
                    before = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, before);
                    before = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, before);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V1 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 3, c.V1, lhs, rhs);
                    if (c.V1 != 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 44);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 44, c.V0);
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 48, c.V0);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                            if (c.V0 != 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 52);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 52, c.V0);
                                lhs = c.A0;
                                rhs = c.V0;
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                                if (c.V0 != 0) break;
                            }
                        }
                    }
                    // The same two tests on the y halves at SP+42..54, this time against the limit
                    // at S6+18.
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 42, c.V0);
                    if ((int)c.V0 < 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 46);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 46, c.V0);
                        if ((int)c.V0 < 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 50);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 50, c.V0);
                            if ((int)c.V0 < 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 54);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 54, c.V0);
                                if ((int)c.V0 < 0) break;
                            }
                        }
                    }
                    c.V0 = 528482304;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU16(c.V0 + 18);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 18, c.V0);
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 42);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 42, c.V1);
                    before = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, before);
                    before = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, before);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V1 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 3, c.V1, lhs, rhs);
                    if (c.V1 != 0) {
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 46);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 46, c.V0);
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                        if (c.V0 != 0) {
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 50);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 50, c.V0);
                            lhs = c.A0;
                            rhs = c.V0;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                            if (c.V0 != 0) {
                                c.V0 = (uint)(short)mem.ReadU16(c.SP + 54);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 54, c.V0);
                                lhs = c.A0;
                                rhs = c.V0;
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                                if (c.V0 != 0) break;
                            }
                        }
                    }
                    // Interpolation for this segment uses entry i of the S6+156 and S6+224 rows,
                    // the address of the constant at SP+76, and stack arguments 1 and 0. The word
                    // at SP+56 is read below as a corner, replacing the projection held there,
                    // which was already consumed.
                    before = c.SP;
                    c.A0 = c.SP + 56;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, before);
                    before = c.S2;
                    c.A1 = c.S2 + 156;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 156, c.A1, before);
                    lhs = c.S6;
                    rhs = c.A1;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 22, 5, c.A1, lhs, rhs);
                    before = c.S2;
                    c.A2 = c.S2 + 224;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, 224, c.A2, before);
                    lhs = c.S6;
                    rhs = c.A2;
                    c.A2 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 22, 6, c.A2, lhs, rhs);
                    before = c.SP;
                    c.A3 = c.SP + 76;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 76, c.A3, before);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    mem.WriteU32(c.SP + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                    c.RA = 2148345184;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii(c, m);
                    // S1 gets the pointer stored for this segment at global offset 6820 + 4*i; its
                    // four words are copied into the packet below.
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    before = c.V1;
                    c.V1 = c.V1 + 6820;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 6820, c.V1, before);
                    lhs = c.S2;
                    rhs = c.V1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, lhs, rhs);
                    // The pointer at GP+4916 is the same one whose +8 and +12 halfwords gave the
                    // reference heights. The per-segment byte at its +32+i equal to 16 means no
                    // packet is built, though the interpolation call above has already run.
                    c.V0 = mem.ReadU32(c.GP + 4916);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4916, c.V0);
                    c.A0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    lhs = c.V0;
                    rhs = c.S4;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V0 + 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.S1 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1, c.S1);
                    if (c.V0 == c.A0) {
                        c.A2 = 528482304;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    } else {
                        // Takes the next free packet address from S6+4 into S0 and splices it into
                        // a list. The slot is [S6] + 4*n - 8, where n is the global word at
                        // 2148794368 - 5480. The packet's first word keeps its top byte and takes
                        // the slot's low 24 bits; the slot keeps its top byte and takes the packet
                        // address's low 24 bits. With n = 10 and [S6] = B, the slot is at B + 32.
                        c.A2 = 528482304;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                        before = c.A2;
                        c.A2 = c.A2 | 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 4, c.A2, before);
                        c.A1 = 4278190080;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = mem.ReadU32(c.A0 - 5480);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5480, c.A0);
                        c.V0 = 528482304;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        // S0 is reloaded here, so the global address it held for the earlier
                        // interpolation calls is gone from this point on.
                        c.S0 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A2, c.S0);
                        before = c.A0;
                        c.A0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, before);
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        c.V1 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                        c.V0 = mem.ReadU32(c.A0 - 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 8, c.V0);
                        lhs = c.V1;
                        rhs = c.A1;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.S7;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        mem.WriteU32(c.S0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
                        c.V0 = mem.ReadU32(c.A0 - 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 8, c.V0);
                        lhs = c.S0;
                        rhs = c.S7;
                        c.V1 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 23, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        mem.WriteU32(c.A0 - 8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 8, c.V0);
                        // The free pointer at S6+4 moves on by 52 bytes, one packet, so the next
                        // segment gets fresh space.
                        lhs = c.S2;
                        rhs = c.FP;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 30, c.V0, lhs, rhs);
                        // Words +4, +16, +28 and +40 come from two tables 68 bytes apart. The
                        // first is at FP (global offset 6952), read at S2 and S2+4; the second is
                        // at offset 6884 (FP - 68) and 6888 (T1), read at S2. Each table holds one
                        // word per point, so segment i takes words i and i+1.
                        c.V1 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                        before = c.S0;
                        c.V0 = c.S0 + 52;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 52, c.V0, before);
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        lhs = c.FP;
                        rhs = c.S2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 18, c.V0, lhs, rhs);
                        mem.WriteU32(c.S0 + 4, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4, c.V1);
                        c.V0 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                        c.T1 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        mem.WriteU32(c.S0 + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                        lhs = c.FP;
                        rhs = c.S2;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 18, c.V0, lhs, rhs);
                        c.V0 = mem.ReadU32(c.V0 - 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 68, c.V0);
                        before = c.T1;
                        c.T1 = c.T1 + 6888;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 6888, c.T1, before);
                        mem.WriteU32(c.S0 + 28, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
                        lhs = c.S2;
                        rhs = c.T1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 9, c.V0, lhs, rhs);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        mem.WriteU32(c.S0 + 40, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40, c.V0);
                        c.RA = 2148345376;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // SetPolyGT4 runs after word +4 is written because, in the POLY_GT4
                        // layout, the command byte shares that word with the first colour. Writing
                        // the colour afterward would overwrite the command byte.
                        SetPolyGT4(c, m);
                        // Words +12, +24, +36 and +48, the ones after each corner's coordinate
                        // word in that layout, are copied from four consecutive words at S1.
                        c.V0 = mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        mem.WriteU32(c.S0 + 12, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                        c.V0 = mem.ReadU32(c.S1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
                        mem.WriteU32(c.S0 + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                        c.V0 = mem.ReadU32(c.S1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
                        mem.WriteU32(c.S0 + 36, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
                        c.V0 = mem.ReadU32(c.S1 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
                        mem.WriteU32(c.S0 + 48, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 48, c.V0);
                        // The same per-segment byte, compared unsigned, picks the corner order.
                        // Below 8, the coordinate words +8, +20, +32, +44 get the S6+156 entry,
                        // the SP+56 point, point i and point i+1. Otherwise the first two and last
                        // two are swapped.
                        c.V0 = mem.ReadU32(c.GP + 4916);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4916, c.V0);
                        lhs = c.V0;
                        rhs = c.S4;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, lhs, rhs);
                        c.V0 = mem.ReadU8(c.V0 + 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        before = c.V0;
                        c.V0 = c.V0 < 8 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 8, c.V0, before);
                        if (c.V0 != 0) {
                            lhs = c.S2;
                            rhs = c.S6;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 22, c.V1, lhs, rhs);
                            c.V0 = mem.ReadU32(c.V1 + 156);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 156, c.V0);
                            mem.WriteU32(c.S0 + 8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                            c.V0 = mem.ReadU32(c.SP + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
                            mem.WriteU32(c.S0 + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                            c.V0 = mem.ReadU32(c.V1 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 88, c.V0);
                            mem.WriteU32(c.S0 + 32, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
                            c.V0 = mem.ReadU32(c.V1 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 92, c.V0);
                            mem.WriteU32(c.S0 + 44, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                        } else {
                            lhs = c.S2;
                            rhs = c.S6;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 22, c.V1, lhs, rhs);
                            c.V0 = mem.ReadU32(c.SP + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
                            mem.WriteU32(c.S0 + 8, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 156);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 156, c.V0);
                            mem.WriteU32(c.S0 + 20, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 92, c.V0);
                            mem.WriteU32(c.S0 + 32, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32, c.V0);
                            c.V0 = mem.ReadU32(c.S3 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 88, c.V0);
                            mem.WriteU32(c.S0 + 44, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                        }
                    }
                } while (false);
                // Reached both after a packet is built and through every break, so skipped
                // segments still move on to the next point.
                before = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, before);
                before = c.S2;
                c.S2 = c.S2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, before);
                before = c.S5;
                c.S5 = c.S5 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, before);
                before = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, before);
            }
        }
        // Lightning is built only when both the global word at -4796 and the byte at -4776 are
        // nonzero. Every path loads the block base into V0, because S1 is formed from it right
        // after.
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4796);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4796, c.V0);
        if (c.V0 == 0) {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 - 4776);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 528482304;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.RA = 2148345620;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The lightning builder is passed the S6 work area as its only argument.
                Hrz_BuildForkLightning__FP11Draw_DCache(c, m);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        before = c.V0;
        // S1 now holds the global block at offset 17772 and, being callee-saved, keeps it across
        // the calls below. Its word at +92 carries flag bits 8 and 16, and its halfword at +6
        // enables the sky.
        c.S1 = c.V0 + 17772;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 17772, c.S1, before);
        c.V0 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
        before = c.V0;
        c.V0 = c.V0 & 8;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, before);
        if (c.V0 != 0) {
            // For bit 8, SP+40..51 is cleared and set as a zero translation again before
            // Flare_Moon. Flare_Moon receives a global vector address and the S6 work area.
            before = c.SP;
            c.S0 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 40, c.S0, before);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2148345668;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148345676;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            HrzSetPsxTranslation__FP8coorddef(c, m);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            before = c.A0;
            c.A0 = c.A0 - 3840;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -3840, c.A0, before);
            c.A1 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.RA = 2148345692;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_Moon__FP7SVECTORP15Draw_FlareCache(c, m);
        }
        c.V0 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
        before = c.V0;
        c.V0 = c.V0 & 16;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, before);
        if (c.V0 == 0) {
            c.A0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        } else {
            // For bit 16, Sky_RenderStars receives the S6 work area and the list index n used for
            // packet linking, minus 2.
            c.A0 = 528482304;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1 - 5480);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 5480, c.A1);
            before = c.A1;
            c.A1 = c.A1 - 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -2, c.A1, before);
            c.RA = 2148345728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Sky_RenderStars__FP13Draw_SkyCachei(c, m);
        }
        // A nonzero halfword at S1+6 runs Hrz_BuildSky, which is called with no arguments set up.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 6, c.V0);
        if (c.V0 != 0) {
            c.RA = 2148345752;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Hrz_BuildSky__Fv(c, m);
        }
        // Restores the screen distance saved at the start when it was above 700. A zero at SP+80
        // means SetGeomScreen was never called with 700, so nothing is restored.
        c.T2 = mem.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 80, c.T2);
        if (c.T2 != 0) {
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
            c.RA = 2148345776;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetGeomScreen(c, m);
        }
        // Reloads RA, FP and S7-S0 from the slots written at entry and releases the frame, leaving
        // SP as the caller passed it.
        c.RA = mem.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124, c.RA);
        c.FP = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 120, c.FP);
        c.S7 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 116, c.S7);
        c.S6 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 112, c.S6);
        c.S5 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 108, c.S5);
        c.S4 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104, c.S4);
        c.S3 = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100, c.S3);
        c.S2 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        before = c.SP;
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, before);
    }
}
