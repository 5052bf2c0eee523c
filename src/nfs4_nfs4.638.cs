/*
 * Transforms the four corners of one track quad through the GTE and drops the quad when all
 * corners lie past the same side plane or behind the eye, or, for far quads, when both triangle
 * halves face away. Otherwise it builds a 52-byte quad packet with screen positions, four texture
 * words and depth-cued colours. Corners come from an 8-byte vertex table picked by four index
 * bytes of the quad and are shifted by an offset kept in the draw state at A0. The averaged depth
 * picks an ordering-table slot. Quads at depth 200 or more are linked into the state's own table,
 * while nearer ones are built in a buffer inside the state and passed to DrawW_SetUpSubdividFacet,
 * with the GTE matrix reloaded around that call. The Pgxp call after each step records it for
 * precision tracking, and only the GTE load and store records run when tracking is off.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// On entry A0 points at the draw state and A1 at the quad record. Bytes 2 to 5 of the quad
    /// index corner vertices, and its first signed halfword indexes a 4-byte flag record. Nothing
    /// is returned in a register; the results are the packet, the ordering-table links, GTE
    /// register contents and state fields such as the slot word at A0+148.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawW_DrawQuad__FP25Draw_tGiveDorrivoMoreCacheP8Trk_Quad_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // prev, lhs and rhs keep each operation's inputs from before it overwrites its
        // destination, so the Pgxp call can be given both old and new values.
        uint tmp0, tmp1, tmp2, tmp3, tmp4, tmp5, tmp6, tmp7, tmp8, tmp9, tmp10, tmp11;
        uint tmp12, tmp13, tmp14, tmp15, tmp16, tmp17, tmp18, tmp19, tmp20;
        uint prev, lhs, rhs, word;

        // The 136-byte frame is laid out as follows. SP+16 and SP+20 carry the fifth and sixth
        // call arguments. SP+24..55 hold four 8-byte corner vectors and SP+56..63 four halfwords
        // for the window calls. SP+64..76 hold screen XY words, SP+80 the NCLIP result and SP+84
        // the saved IR0. SP+88..100 are colour scratch, and SP+104..132 hold the saved S0-S6 and
        // RA.
        uint old_sp = c.SP;
        c.SP = c.SP - 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -136, c.SP, old_sp);

        // S0 keeps the state pointer and T4 the quad pointer for the whole body, which is why the
        // S registers are saved first and restored in the epilogue on every path.
        mem.WriteU32(c.SP + 104, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.T4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 5, c.T4);
        mem.WriteU32(c.SP + 132, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
        mem.WriteU32(c.SP + 128, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 128, c.S6);
        mem.WriteU32(c.SP + 124, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 124, c.S5);
        mem.WriteU32(c.SP + 120, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 120, c.S4);
        mem.WriteU32(c.SP + 116, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 116, c.S3);
        mem.WriteU32(c.SP + 112, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 112, c.S2);
        mem.WriteU32(c.SP + 108, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108, c.S1);
        // Index bytes are read in the order 3, 2, 4, 5, but corners are transformed in the order
        // 3, 2, 5, 4. That order fixes which corner ends up in which stack slot and packet slot
        // below.
        c.V0 = mem.ReadU8(c.T4 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // T1 is the vertex table base at state+224. The halfwords at state+244, +246 and +248 are
        // the X, Y and Z shifts added to every corner.
        c.T1 = mem.ReadU32(c.S0 + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 224, c.T1);
        c.A2 = mem.ReadU16(c.S0 + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 244, c.A2);
        c.A1 = mem.ReadU16(c.S0 + 246);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 246, c.A1);
        c.V1 = mem.ReadU8(c.T4 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.T0 = mem.ReadU8(c.T4 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.A3 = mem.ReadU8(c.T4 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A0 = mem.ReadU16(c.S0 + 248);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 248, c.A0);
        // Table entries are 8 bytes, so the index is multiplied by 8; index 5 gives table+40.
        prev = c.V0;
        c.V0 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
        lhs = c.T1;
        rhs = c.V0;
        c.V0 = c.T1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, lhs, rhs);
        // ReadU16 zero-extends, so each shift is sign-extended by moving it to the top half and
        // shifting back arithmetically; for example 0xFFF0 becomes -16.
        prev = c.A2;
        c.A2 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, prev);
        prev = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
        prev = c.A1;
        c.A1 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
        prev = c.A0;
        c.A0 <<= 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, prev);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, prev);
        // The first word packs X in its low half and Y in its high half. The arithmetic shift
        // gives signed Y, and adding the X shift to the whole word only matters in the low 16
        // bits, because only that halfword is stored.
        c.T2 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        prev = c.T2;
        c.T3 = (uint)((int)c.T2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 10, 16, c.T3, prev);
        lhs = c.T2;
        rhs = c.A2;
        c.T2 = c.T2 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, lhs, rhs);
        lhs = c.T3;
        rhs = c.A1;
        c.T3 = c.T3 + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 5, c.T3, lhs, rhs);
        // The second word is copied whole so its upper half survives; it serves later as a
        // per-corner colour index. Its low half is then replaced by Z plus the Z shift.
        mem.WriteU32(c.SP + 28, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        prev = c.SP;
        c.V0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, prev);
        // SP+24..31 now hold the first corner as four halfwords: X, Y, Z and the colour index.
        mem.WriteU16(c.SP + 24, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 24, c.T2);
        mem.WriteU16(c.SP + 26, (ushort)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.SP + 26, c.T3);
        // This loads the copied vector into GTE data registers 0 and 1 (VXY0, VZ0), the input of
        // RTPS.
        tmp0 = mem.ReadU32(c.V0);
        Gte.Write(0, tmp0);
        PgxpCpu.Lwc2(0, c.V0, tmp0);
        tmp1 = mem.ReadU32(c.V0 + 4);
        Gte.Write(1, tmp1);
        PgxpCpu.Lwc2(1, c.V0 + 4, tmp1);
        // Masking a byte value leaves it unchanged. The next corner's table address is computed
        // before the RTPS so it is ready right after.
        prev = c.V1;
        c.V1 &= 0xff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 255, c.V1, prev);
        prev = c.V1;
        c.V1 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
        lhs = c.T1;
        rhs = c.V1;
        c.V0 = c.T1 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 3, c.V0, lhs, rhs);
        // RTPS with shift 12 rotates and translates V0 by the control-register matrix and projects
        // it. It pushes the screen XY into the three-entry SXY FIFO (registers 12-14) and leaves
        // view-space X, Y and Z in MAC1-MAC3 (registers 25-27).
        Gte.Rtps(12, false);
        c.T2 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        prev = c.T2;
        c.T3 = (uint)((int)c.T2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 10, 16, c.T3, prev);
        lhs = c.T2;
        rhs = c.A2;
        c.T2 = c.T2 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, lhs, rhs);
        lhs = c.T3;
        rhs = c.A1;
        c.T3 = c.T3 + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 5, c.T3, lhs, rhs);
        mem.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
        // View-space X, Y and Z of each corner are kept in the state at 152, 168, 184 and 200 with
        // a 16-byte stride, so +8 of each record is Z. The rejection tests read these.
        prev = c.S0;
        c.V0 = c.S0 + 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 152, c.V0, prev);
        mem.WriteU16(c.SP + 32, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 32, c.T2);
        mem.WriteU16(c.SP + 34, (ushort)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.SP + 34, c.T3);
        tmp2 = Gte.Read(25);
        mem.WriteU32(c.V0, tmp2);
        PgxpCpu.Swc2(25, c.V0, tmp2);
        tmp3 = Gte.Read(26);
        mem.WriteU32(c.V0 + 4, tmp3);
        PgxpCpu.Swc2(26, c.V0 + 4, tmp3);
        tmp4 = Gte.Read(27);
        mem.WriteU32(c.V0 + 8, tmp4);
        PgxpCpu.Swc2(27, c.V0 + 8, tmp4);
        // Register 14 is the newest FIFO entry, the first corner's screen XY. It is saved at SP+64
        // now because three more RTPS calls push it out of the FIFO.
        prev = c.SP;
        c.V0 = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 64, c.V0, prev);
        tmp5 = Gte.Read(14);
        mem.WriteU32(c.V0, tmp5);
        PgxpCpu.Swc2(14, c.V0, tmp5);
        prev = c.SP;
        c.V0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 32, c.V0, prev);
        tmp6 = mem.ReadU32(c.V0);
        Gte.Write(0, tmp6);
        PgxpCpu.Lwc2(0, c.V0, tmp6);
        tmp7 = mem.ReadU32(c.V0 + 4);
        Gte.Write(1, tmp7);
        PgxpCpu.Lwc2(1, c.V0 + 4, tmp7);
        // The third corner transformed comes from byte 5, which is why A3 is used here and T0
        // (byte 4) is left for last.
        prev = c.A3;
        c.A3 &= 0xff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 255, c.A3, prev);
        prev = c.A3;
        c.A3 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 3, c.A3, prev);
        lhs = c.T1;
        rhs = c.A3;
        c.V0 = c.T1 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 7, c.V0, lhs, rhs);
        Gte.Rtps(12, false);
        c.T2 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        prev = c.T2;
        c.T3 = (uint)((int)c.T2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 10, 16, c.T3, prev);
        lhs = c.T2;
        rhs = c.A2;
        c.T2 = c.T2 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, lhs, rhs);
        lhs = c.T3;
        rhs = c.A1;
        c.T3 = c.T3 + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 5, c.T3, lhs, rhs);
        mem.WriteU32(c.SP + 44, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 44, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
        prev = c.S0;
        c.V0 = c.S0 + 168;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 168, c.V0, prev);
        mem.WriteU16(c.SP + 40, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 40, c.T2);
        mem.WriteU16(c.SP + 42, (ushort)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.SP + 42, c.T3);
        tmp8 = Gte.Read(25);
        mem.WriteU32(c.V0, tmp8);
        PgxpCpu.Swc2(25, c.V0, tmp8);
        tmp9 = Gte.Read(26);
        mem.WriteU32(c.V0 + 4, tmp9);
        PgxpCpu.Swc2(26, c.V0 + 4, tmp9);
        tmp10 = Gte.Read(27);
        mem.WriteU32(c.V0 + 8, tmp10);
        PgxpCpu.Swc2(27, c.V0 + 8, tmp10);
        prev = c.SP;
        c.V0 = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, prev);
        // The corner from byte 5 is fed to the GTE while the byte-4 corner's address is being
        // formed, following the same interleaving as the first two corners.
        tmp11 = mem.ReadU32(c.V0);
        Gte.Write(0, tmp11);
        PgxpCpu.Lwc2(0, c.V0, tmp11);
        tmp12 = mem.ReadU32(c.V0 + 4);
        Gte.Write(1, tmp12);
        PgxpCpu.Lwc2(1, c.V0 + 4, tmp12);
        prev = c.T0;
        c.T0 &= 0xff;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 8, 255, c.T0, prev);
        prev = c.T0;
        c.T0 <<= 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 3, c.T0, prev);
        lhs = c.T1;
        rhs = c.T0;
        c.V0 = c.T1 + c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 8, c.V0, lhs, rhs);
        Gte.Rtps(12, false);
        c.T2 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
        c.V0 = mem.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        prev = c.T2;
        c.T3 = (uint)((int)c.T2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 10, 16, c.T3, prev);
        lhs = c.T2;
        rhs = c.A2;
        c.T2 = c.T2 + c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 10, 6, c.T2, lhs, rhs);
        lhs = c.T3;
        rhs = c.A1;
        c.T3 = c.T3 + c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 5, c.T3, lhs, rhs);
        mem.WriteU32(c.SP + 52, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        mem.WriteU16(c.SP + 52, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 52, c.V0);
        prev = c.S0;
        c.V0 = c.S0 + 184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 184, c.V0, prev);
        mem.WriteU16(c.SP + 48, (ushort)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.SP + 48, c.T2);
        mem.WriteU16(c.SP + 50, (ushort)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.SP + 50, c.T3);
        tmp13 = Gte.Read(25);
        mem.WriteU32(c.V0, tmp13);
        PgxpCpu.Swc2(25, c.V0, tmp13);
        tmp14 = Gte.Read(26);
        mem.WriteU32(c.V0 + 4, tmp14);
        PgxpCpu.Swc2(26, c.V0 + 4, tmp14);
        tmp15 = Gte.Read(27);
        mem.WriteU32(c.V0 + 8, tmp15);
        PgxpCpu.Swc2(27, c.V0 + 8, tmp15);
        prev = c.SP;
        c.V0 = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 48, c.V0, prev);
        tmp16 = mem.ReadU32(c.V0);
        Gte.Write(0, tmp16);
        PgxpCpu.Lwc2(0, c.V0, tmp16);
        tmp17 = mem.ReadU32(c.V0 + 4);
        Gte.Write(1, tmp17);
        PgxpCpu.Lwc2(1, c.V0 + 4, tmp17);
        // After this last RTPS, SXY0..SXY2 hold the screen points of the corners from bytes 2, 5
        // and 4 in that order.
        Gte.Rtps(12, false);
        prev = c.S0;
        c.V0 = c.S0 + 200;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 200, c.V0, prev);
        tmp18 = Gte.Read(25);
        mem.WriteU32(c.V0, tmp18);
        PgxpCpu.Swc2(25, c.V0, tmp18);
        tmp19 = Gte.Read(26);
        mem.WriteU32(c.V0 + 4, tmp19);
        PgxpCpu.Swc2(26, c.V0 + 4, tmp19);
        tmp20 = Gte.Read(27);
        mem.WriteU32(c.V0 + 8, tmp20);
        PgxpCpu.Swc2(27, c.V0 + 8, tmp20);
        // First rejection test: Z < X for every corner means all four lie beyond the plane x = z.
        // The chain stops at the first corner that fails, so one corner with X=500 and Z=600 keeps
        // the quad.
        c.V1 = mem.ReadU32(c.S0 + 200);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 200, c.V1);
        c.V0 = mem.ReadU32(c.S0 + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);

        // The flag stands in for an early return. Each later stage runs only while it is false,
        // and the register-restoring epilogue runs either way.
        bool rejected = false;
        if (c.V0 != 0)
        {
            c.V1 = mem.ReadU32(c.S0 + 152);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 152, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 160, c.V0);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                c.V1 = mem.ReadU32(c.S0 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 168, c.V1);
                c.V0 = mem.ReadU32(c.S0 + 176);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    c.V1 = mem.ReadU32(c.S0 + 184);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 184, c.V1);
                    c.V0 = mem.ReadU32(c.S0 + 192);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 192, c.V0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 != 0) rejected = true;
                }
            }
        }

        // Second test: Z < -X for every corner means all lie beyond the plane x = -z. For example
        // X=-400 and Z=300 gives 300 < 400, so that corner counts as outside.
        if (!rejected)
        {
            c.V0 = mem.ReadU32(c.S0 + 200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 200, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 208, c.V1);
            rhs = c.V0;
            c.V0 = 0 - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
            if (c.V1 != 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 152, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 160, c.V1);
                rhs = c.V0;
                c.V0 = 0 - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                if (c.V1 != 0)
                {
                    c.V0 = mem.ReadU32(c.S0 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 168, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 176, c.V1);
                    rhs = c.V0;
                    c.V0 = 0 - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                    if (c.V1 != 0)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 184);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 184, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 192);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 192, c.V1);
                        rhs = c.V0;
                        c.V0 = 0 - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                        if (c.V1 != 0) rejected = true;
                    }
                }
            }
        }

        // Third test: a negative view-space Z at all four corners puts the whole quad behind the
        // eye.
        if (!rejected)
        {
            c.V0 = mem.ReadU32(c.S0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 160, c.V0);
            if ((int)c.V0 < 0)
            {
                c.V0 = mem.ReadU32(c.S0 + 176);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                if ((int)c.V0 < 0)
                {
                    c.V0 = mem.ReadU32(c.S0 + 192);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 192, c.V0);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = mem.ReadU32(c.S0 + 208);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
                        if ((int)c.V0 < 0) rejected = true;
                    }
                }
            }
        }

        if (!rejected)
        {
            // AVSZ4 averages the four SZ FIFO entries, scaled by the ZSF4 control register, into
            // OTZ (register 7). That value is stored at state+148 as the quad's depth.
            Gte.Avsz4();
            // The flag record address is base at state+240 plus the quad's signed first halfword
            // times 4. A2 keeps this pointer, because bytes +1 and +2 of the record are read
            // later.
            c.V0 = (uint)(short)mem.ReadU16(c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T4, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 240);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 240, c.V1);
            prev = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.A2 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, lhs, rhs);
            prev = c.S0;
            c.V0 = c.S0 + 148;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 148, c.V0, prev);
            c.S4 = mem.ReadU8(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
            word = Gte.Read(7);
            mem.WriteU32(c.V0, word);
            PgxpCpu.Swc2(7, c.V0, word);
            prev = c.SP;
            c.A0 = c.SP + 68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 68, c.A0, prev);
            prev = c.SP;
            c.V1 = c.SP + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 72, c.V1, prev);
            // S6 becomes bit 4 of the flag byte moved to value 2: flags 0x10 give 2 and 0x08 give
            // 0. S6 both disables back-face culling and is the first argument to the subdivision
            // call.
            prev = c.S4;
            c.V0 = c.S4 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 20, 3, c.V0, prev);
            prev = c.V0;
            c.S6 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(22, 2, 2, c.S6, prev);
            prev = c.SP;
            c.V0 = c.SP + 76;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 76, c.V0, prev);
            // SP+68, SP+72 and SP+76 receive the screen XY of the corners from bytes 2, 5 and 4.
            // Together with SP+64 they hold all four projected corners.
            word = Gte.Read(12);
            mem.WriteU32(c.A0, word);
            PgxpCpu.Swc2(12, c.A0, word);
            word = Gte.Read(13);
            mem.WriteU32(c.V1, word);
            PgxpCpu.Swc2(13, c.V1, word);
            word = Gte.Read(14);
            mem.WriteU32(c.V0, word);
            PgxpCpu.Swc2(14, c.V0, word);
            c.V0 = mem.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
            prev = c.V0;
            // S5 marks a near quad whose depth is below 200. Such quads skip back-face culling and
            // go down the subdivision path instead of being linked directly.
            c.S5 = ((int)c.V0 < 200) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(21, 2, 200, c.S5, prev);
            // Back-face culling runs only for far quads without flag bit 4.
            if (c.S6 == 0 && c.S5 == 0)
            {
                prev = c.SP;
                c.V0 = c.SP + 84;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 84, c.V0, prev);
                // NCLIP forms the signed area of the triangle in SXY0..SXY2 into MAC0 (register
                // 24), which is stored at SP+80.
                Gte.Nclip();
                prev = c.SP;
                c.V1 = c.SP + 80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 80, c.V1, prev);
                word = Gte.Read(24);
                mem.WriteU32(c.V1, word);
                PgxpCpu.Swc2(24, c.V1, word);
                // When state+12 equals 1 the sign is flipped, so the same test serves both
                // windings.
                c.V0 = mem.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 == c.A0)
                {
                    c.V0 = mem.ReadU32(c.SP + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                    rhs = c.V0;
                    c.V0 = 0 - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
                    mem.WriteU32(c.SP + 80, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
                }
                c.V0 = mem.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                // A negative first half does not cull yet. The other triangle (corners 3, 2 and 4)
                // is loaded into SXY0..SXY2 and tested the same way, so the quad is dropped only
                // when both halves face away.
                if ((int)c.V0 < 0)
                {
                    prev = c.SP;
                    c.V0 = c.SP + 84;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 84, c.V0, prev);
                    c.T7 = mem.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 64, c.T7);
                    c.T8 = mem.ReadU32(c.SP + 68);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 68, c.T8);
                    c.T9 = mem.ReadU32(c.SP + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.SP + 76, c.T9);
                    Gte.Write(12, c.T7);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(12, 15, c.T7);
                    Gte.Write(14, c.T9);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(14, 25, c.T9);
                    Gte.Write(13, c.T8);
                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(13, 24, c.T8);
                    Gte.Nclip();
                    word = Gte.Read(24);
                    mem.WriteU32(c.V1, word);
                    PgxpCpu.Swc2(24, c.V1, word);
                    c.V0 = mem.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                    // A0 still holds the constant 1 loaded before the first test.
                    if (c.V0 == c.A0)
                    {
                        c.V0 = mem.ReadU32(c.SP + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                        rhs = c.V0;
                        c.V0 = 0 - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, rhs);
                        mem.WriteU32(c.SP + 80, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
                    }
                    c.V0 = mem.ReadU32(c.SP + 80);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                    if ((int)c.V0 < 0) rejected = true;
                }
            }
        }

        if (!rejected)
        {
            // IR0 (register 8) is saved at SP+84. It holds the depth-cue factor left by the last
            // RTPS, and the plain colour path writes it back before DPCS, which reads it.
            prev = c.SP;
            c.V0 = c.SP + 84;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 84, c.V0, prev);
            word = Gte.Read(8);
            mem.WriteU32(c.V0, word);
            PgxpCpu.Swc2(8, c.V0, word);
            // The texture record address is the word at (state+252)+12 plus the signed halfword at
            // flag record+2 times 16, each record being 16 bytes; index 3 gives base+48.
            c.V0 = mem.ReadU32(c.S0 + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 252, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.A2 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 2, c.A0);
            c.A1 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 12, c.A1);
            prev = c.A0;
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, prev);
            lhs = c.A1;
            rhs = c.V0;
            c.S2 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
            // An alternate record is chosen when flag bit 3 is set, byte state+270 is nonzero and
            // the depth is not below the signed halfword at state+220. The index then adds byte +1
            // of the flag record: index 3 plus 2 gives base+80.
            prev = c.S4;
            c.V0 = c.S4 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 8, c.V0, prev);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU8(c.S0 + 270);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 220);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 220, c.V1);
                    c.V0 = mem.ReadU32(c.S0 + 148);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU8(c.A2 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        lhs = c.A0;
                        rhs = c.V0;
                        c.V0 = c.A0 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 <<= 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.S2 = c.A1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 5, 2, c.S2, lhs, rhs);
                    }
                }
            }
            // The slot is derived from the depth. A0 is a bias from state+236, compared with the
            // word at 0x80140000-5468 to choose between two scalings.
            c.A1 = mem.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 148, c.A1);
            c.A0 = mem.ReadU32(c.S0 + 236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 236, c.A0);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 - 5468);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5468, c.V1);
            prev = c.A1;
            c.V0 = (uint)((int)c.A1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 1, c.V0, prev);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            mem.WriteU32(c.S0 + 148, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 148, c.S3);
            // When the bias differs from that word, slot = (depth >> 1) + bias. For depth 400 and
            // bias 10 this gives 210, and S3 is 200.
            if (c.A0 != c.V1)
            {
                lhs = c.S3;
                rhs = c.A0;
                c.V0 = c.S3 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs);
            }
            else
            {
                // When they match, slot = (depth >> 4) + bias and S3 becomes (depth >> 1) << 2.
                // Depth 400 and bias 10 give slot 35 and S3 800.
                prev = c.S3;
                c.S3 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(19, 19, 2, c.S3, prev);
                prev = c.A1;
                c.V0 = (uint)((int)c.A1 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }
            // The slot replaces the depth at state+148. S3 keeps the scaled depth for the shade
            // lookup further down.
            mem.WriteU32(c.S0 + 148, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148, c.V1);
            // A packet is built only for 0 < slot <= limit - 3, where the limit is the word at
            // 0x80140000-5480. With a limit of 1024, slot 1021 is drawn and 1022 is not. Any other
            // slot falls straight through to the epilogue.
            if ((int)c.V1 > 0)
            {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 5480);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5480, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // The bit-7 flag test is computed before the range decision but is used only
                // inside the drawing branch.
                bool tooFar = c.V0 != 0;
                prev = c.S4;
                c.V0 = c.S4 & 128;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 128, c.V0, prev);
                if (!tooFar)
                {
                    // With flag bit 7 set, a 12-byte packet is taken from the allocator word at
                    // scratchpad 0x1F800004. It is linked into the table whose base is at
                    // 0x1F800000 and passed to SetTexWindow_nfs4 along with four zero halfwords.
                    c.T2 = 0x1F800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                    if (c.V0 != 0)
                    {
                        prev = c.T2;
                        c.T2 |= 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 4, c.T2, prev);
                        c.A3 = 0x00FF0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        prev = c.A3;
                        c.A3 |= 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, prev);
                        c.T1 = 0xFF000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        // SP+56, +58, +60 and +62 are cleared and become the four-halfword
                        // argument at SP+56 for this first window call.
                        mem.WriteU16(c.SP + 60, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 60, 0);
                        mem.WriteU16(c.SP + 62, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 62, 0);
                        mem.WriteU16(c.SP + 56, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 56, 0);
                        mem.WriteU16(c.SP + 58, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 58, 0);
                        c.V0 = mem.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        c.T0 = 0x1F800000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.T0 = mem.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                        c.A0 = mem.ReadU32(c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
                        prev = c.V0;
                        c.V0 <<= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = c.V0 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        // The packet's low 24 bits take the slot entry's link while the packet
                        // keeps its own top byte. The entry's low 24 bits then point at the packet
                        // while the entry keeps its top byte, so the packet is inserted at the
                        // head of that slot. For example, entry 0x00123456 and packet 0x80045000
                        // give packet link 0x123456 and entry link 0x045000.
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        lhs = c.V1;
                        rhs = c.T1;
                        c.V1 = c.V1 & c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = c.V0 & c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = c.V1 | c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        mem.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.A2 = mem.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 148, c.A2);
                        prev = c.SP;
                        c.A1 = c.SP + 56;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, prev);
                        prev = c.A2;
                        c.A2 <<= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                        lhs = c.A2;
                        rhs = c.T0;
                        c.A2 = c.A2 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, lhs, rhs);
                        c.V0 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        prev = c.A0;
                        // The allocator advances by 12 before the entry is rewritten, so later
                        // packets from this allocator never overlap this one.
                        c.V1 = c.A0 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, prev);
                        mem.WriteU32(c.T2, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
                        lhs = c.A0;
                        rhs = c.A3;
                        c.V1 = c.A0 & c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = c.V0 & c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = c.V0 | c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        // RA is set to the value the callee may use as a return address. A0 still
                        // holds the packet and A1 points at SP+56.
                        c.RA = 2148300672u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetTexWindow_nfs4(c, m);
                    }

                    prev = c.S0;
                    c.V0 = c.S0 + 148;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 148, c.V0, prev);
                    // A far quad takes 52 bytes from the allocator at state+4 and is linked into
                    // the table whose base is the word at state+0, at the entry for the slot.
                    if (c.S5 == 0)
                    {
                        c.S1 = mem.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 4, c.S1);
                        c.T4 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                        c.T5 = mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0, c.T5);
                        prev = c.S1;
                        c.T6 = c.S1 + 52;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 17, 52, c.T6, prev);
                        prev = c.T4;
                        c.T4 <<= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 2, c.T4, prev);
                        lhs = c.T5;
                        rhs = c.T4;
                        c.T5 = c.T5 + c.T4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 12, c.T5, lhs, rhs);
                        mem.WriteU32(c.S0 + 4, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S0 + 4, c.T6);
                        // The unaligned left-word load at entry+2 brings the entry's low three
                        // bytes into the top of T6. Shifting right by 8 leaves the 24-bit link.
                        c.T6 = mem.ReadWordLeft(c.T6, c.T5 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                        // ORing 0x0C000000 puts 12 in the tag's top byte, the packet length in
                        // words after the tag.
                        c.T4 = 0x0C000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
                        prev = c.T6;
                        c.T6 >>= 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(14, 14, 8, c.T6, prev);
                        lhs = c.T6;
                        rhs = c.T4;
                        c.T6 = c.T6 | c.T4;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(14, 14, 12, c.T6, lhs, rhs);
                        prev = c.S1;
                        c.T4 = c.S1 << 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 17, 8, c.T4, prev);
                        mem.WriteU32(c.S1, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.S1, c.T6);
                        // The unaligned left-word store at entry+2 writes the top three bytes of
                        // (packet << 8) into the entry's low three bytes. This points the entry at
                        // the packet while keeping its top byte.
                        mem.WriteWordLeft(c.T5 + 2, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T5 + 2, c.T4);
                    }
                    else
                    {
                        // A near quad is assembled in the buffer at state+272 and is not linked
                        // here.
                        prev = c.S0;
                        c.S1 = c.S0 + 272;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 272, c.S1, prev);
                    }

                    // XY slots +8, +20, +32 and +44 receive the corners from bytes 3, 2, 4 and 5,
                    // matching the colour slot order below.
                    c.V0 = mem.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
                    c.V1 = mem.ReadU32(c.SP + 68);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68, c.V1);
                    c.A0 = mem.ReadU32(c.SP + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 76, c.A0);
                    c.A1 = mem.ReadU32(c.SP + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72, c.A1);
                    mem.WriteU32(c.S1 + 8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8, c.V0);
                    mem.WriteU32(c.S1 + 20, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 20, c.V1);
                    mem.WriteU32(c.S1 + 32, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 32, c.A0);
                    mem.WriteU32(c.S1 + 44, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 44, c.A1);
                    // When byte state+262 is nonzero, colours come from DrawW_NightColorCalc. It
                    // gets the state, the packet and the four corner vectors at SP+24, SP+32,
                    // SP+40 and SP+48, the last two as stack arguments.
                    c.V0 = mem.ReadU8(c.S0 + 262);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    if (c.V0 != 0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        prev = c.SP;
                        c.V0 = c.SP + 40;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, prev);
                        mem.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        prev = c.SP;
                        c.V0 = c.SP + 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 48, c.V0, prev);
                        prev = c.SP;
                        c.A2 = c.SP + 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, prev);
                        prev = c.SP;
                        c.A3 = c.SP + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 32, c.A3, prev);
                        mem.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.RA = 2148300824u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        DrawW_NightColorCalc__FP25Draw_tGiveDorrivoMoreCacheP8POLY_GT4P8CCOORD16N32(c, m);
                    }
                    else
                    {
                        // IR0 is restored from SP+84 so the depth cueing below uses the factor
                        // saved after the transforms.
                        c.T7 = mem.ReadU32(c.SP + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.SP + 84, c.T7);
                        Gte.Write(8, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 15, c.T7);
                        // A signed halfword of -1 at state+216 selects per-corner colours; any
                        // other value indexes one colour for all four corners. Colour tables are
                        // reached through the pointer at 0x80140000-9460 with 4-byte entries.
                        c.A0 = (uint)(short)mem.ReadU16(c.S0 + 216);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 216, c.A0);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        bool sharedShade = c.A0 != c.V0;
                        prev = c.A0;
                        c.V0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prev);
                        if (sharedShade)
                        {
                            c.V1 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = mem.ReadU32(c.V1 - 9460);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9460, c.V1);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            c.V0 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            mem.WriteU32(c.SP + 100, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
                            prev = c.SP;
                            c.V0 = c.SP + 100;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 100, c.V0, prev);
                            // The colour goes through SP+100 into RGBC (register 6). DPCS with
                            // shift 12 interpolates it toward the far colour by IR0, and the
                            // result from register 22 fills all four colour words.
                            word = mem.ReadU32(c.V0);
                            Gte.Write(6, word);
                            PgxpCpu.Lwc2(6, c.V0, word);
                            Gte.Dpcs(12, false);
                            word = Gte.Read(22);
                            mem.WriteU32(c.V0, word);
                            PgxpCpu.Swc2(22, c.V0, word);
                            c.V0 = mem.ReadU32(c.SP + 100);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 100, c.V0);
                            mem.WriteU32(c.S1 + 4, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                            mem.WriteU32(c.S1 + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16, c.V0);
                            mem.WriteU32(c.S1 + 28, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28, c.V0);
                            mem.WriteU32(c.S1 + 40, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 40, c.V0);
                        }
                        else
                        {
                            // For per-corner colours, each index is the upper half of a stored
                            // vector's second word. SP+46 belongs to the corner from byte 5, and
                            // this first colour goes through DPCS alone.
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 46);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 46, c.V0);
                            c.A1 = 0x80140000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = mem.ReadU32(c.A1 - 9460);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9460, c.A1);
                            prev = c.V0;
                            c.V0 <<= 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = c.V0 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                            c.V0 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            prev = c.SP;
                            c.A2 = c.SP + 88;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 88, c.A2, prev);
                            mem.WriteU32(c.SP + 88, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);
                            word = mem.ReadU32(c.A2);
                            Gte.Write(6, word);
                            PgxpCpu.Lwc2(6, c.A2, word);
                            Gte.Dpcs(12, false);
                            // SP+30, SP+38 and SP+54 give the indices for the corners from bytes
                            // 3, 2 and 4. Each is multiplied by 4 and added to the same table
                            // pointer in A1.
                            c.A0 = (uint)(short)mem.ReadU16(c.SP + 30);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 30, c.A0);
                            c.V1 = (uint)(short)mem.ReadU16(c.SP + 38);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 38, c.V1);
                            c.V0 = (uint)(short)mem.ReadU16(c.SP + 54);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 54, c.V0);
                            prev = c.A0;
                            c.A0 <<= 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                            lhs = c.A0;
                            rhs = c.A1;
                            c.A0 = c.A0 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, lhs, rhs);
                            prev = c.V1;
                            c.V1 <<= 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                            lhs = c.V1;
                            rhs = c.A1;
                            c.V1 = c.V1 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                            prev = c.V0;
                            c.V0 <<= 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = c.V0 + c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
                            c.V0 = mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                            c.A0 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                            c.V1 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
                            // Register 22 is read into colour slot +40 before the RGB FIFO is
                            // reloaded; loading registers 20-22 would otherwise overwrite the
                            // first DPCS result.
                            mem.WriteU32(c.SP + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
                            prev = c.S1;
                            c.V0 = c.S1 + 40;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 40, c.V0, prev);
                            mem.WriteU32(c.SP + 88, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 88, c.A0);
                            mem.WriteU32(c.SP + 92, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 92, c.V1);
                            word = Gte.Read(22);
                            mem.WriteU32(c.V0, word);
                            PgxpCpu.Swc2(22, c.V0, word);
                            prev = c.SP;
                            c.V1 = c.SP + 92;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 92, c.V1, prev);
                            prev = c.SP;
                            c.V0 = c.SP + 96;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 96, c.V0, prev);
                            // DPCT depth-cues all three RGB FIFO entries with the same IR0. RGBC
                            // is loaded from SP+96 as well, which supplies the code byte for the
                            // results.
                            word = mem.ReadU32(c.A2);
                            Gte.Write(20, word);
                            PgxpCpu.Lwc2(20, c.A2, word);
                            word = mem.ReadU32(c.V1);
                            Gte.Write(21, word);
                            PgxpCpu.Lwc2(21, c.V1, word);
                            word = mem.ReadU32(c.V0);
                            Gte.Write(22, word);
                            PgxpCpu.Lwc2(22, c.V0, word);
                            word = mem.ReadU32(c.V0);
                            Gte.Write(6, word);
                            PgxpCpu.Lwc2(6, c.V0, word);
                            Gte.Dpct(12, false);
                            prev = c.S1;
                            c.A0 = c.S1 + 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 4, c.A0, prev);
                            prev = c.S1;
                            c.V1 = c.S1 + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 16, c.V1, prev);
                            prev = c.S1;
                            c.V0 = c.S1 + 28;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 28, c.V0, prev);
                            // The three results go to slots +4, +16 and +28, for the corners from
                            // bytes 3, 2 and 4.
                            word = Gte.Read(20);
                            mem.WriteU32(c.A0, word);
                            PgxpCpu.Swc2(20, c.A0, word);
                            word = Gte.Read(21);
                            mem.WriteU32(c.V1, word);
                            PgxpCpu.Swc2(21, c.V1, word);
                            word = Gte.Read(22);
                            mem.WriteU32(c.V0, word);
                            PgxpCpu.Swc2(22, c.V0, word);
                        }
                    }
                    // Byte +3 is set to 12, the word count, and byte +7, the code byte, becomes
                    // byte 14 of the texture record ORed with 60. Both are written after the
                    // colour words because those stores overwrite these bytes.
                    c.V0 = 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    mem.WriteU8(c.S1 + 3, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                    c.V0 = mem.ReadU8(c.S2 + 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.V0;
                    c.V0 |= 60;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 60, c.V0, prev);
                    mem.WriteU8(c.S1 + 7, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7, c.V0);
                    // The four 16-byte texture record words go to slots +12, +24, +36 and +48.
                    c.V0 = mem.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
                    c.A0 = mem.ReadU32(c.S2 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 8, c.A0);
                    c.A1 = mem.ReadU32(c.S2 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 12, c.A1);
                    mem.WriteU32(c.S1 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12, c.V0);
                    mem.WriteU32(c.S1 + 24, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 24, c.V1);
                    // The halfword at packet+14 is the upper half of the first texture word. When
                    // it equals 0xFFFF it is replaced from a table of 16 entries per row, indexed
                    // by depth.
                    c.V1 = mem.ReadU16(c.S1 + 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 14, c.V1);
                    c.V0 = 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0);
                    mem.WriteU32(c.S1 + 36, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 36, c.A0);
                    mem.WriteU32(c.S1 + 48, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 48, c.A1);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 220);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 220, c.V0);
                        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 222);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 222, c.V1);
                        // shade = ((S3 - signed halfword state+220) << 4) >> (signed halfword
                        // state+222). S3=610, base 600 and shift 5 give 160 >> 5 = 5. S3=800 gives
                        // 100, which is clamped.
                        lhs = c.S3;
                        rhs = c.V0;
                        c.V0 = c.S3 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 <<= 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        // Only the low five bits of the shift count are used, as with a variable
                        // MIPS shift.
                        c.A1 = (uint)((int)lhs >> ((int)rhs & 31));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, (int)rhs & 31, c.A1, lhs);
                        prev = c.A1;
                        c.V0 = ((int)c.A1 < 16) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 16, c.V0, prev);
                        // The shade is clamped to 0..15: a negative result becomes 0 and 16 or
                        // more becomes 15.
                        if ((int)c.A1 < 0)
                        {
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        }
                        else if (c.V0 == 0)
                        {
                            c.A0 = 0x80120000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A1 = 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        }
                        // The entry read is the halfword at 0x80120000+9068 + row*32 + shade*2,
                        // where the row is the halfword at texture record+10. Row 2 and shade 5
                        // read offset 74.
                        c.A0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        prev = c.A0;
                        c.A0 = c.A0 + 9068;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 9068, c.A0, prev);
                        c.V1 = mem.ReadU16(c.S2 + 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 10, c.V1);
                        prev = c.A1;
                        c.V0 = c.A1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev);
                        prev = c.V1;
                        c.V1 <<= 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        c.V0 = mem.ReadU16(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                        mem.WriteU16(c.S1 + 14, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 14, c.V0);
                    }

                    // Near quads load the rotation matrix from state+116..132 into control
                    // registers 0-4. The translation from state+136..144 goes into registers 5-7
                    // only when byte state+263 is zero.
                    prev = c.S0;
                    c.V0 = c.S0 + 116;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 116, c.V0, prev);
                    if (c.S5 != 0)
                    {
                        c.S1 = mem.ReadU8(c.S0 + 263);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                        c.T4 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                        c.T5 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 4, c.T5);
                        Gte.WriteControl(0, c.T4);
                        Gte.WriteControl(1, c.T5);
                        c.T4 = mem.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8, c.T4);
                        c.T5 = mem.ReadU32(c.V0 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12, c.T5);
                        c.T6 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 16, c.T6);
                        Gte.WriteControl(2, c.T4);
                        Gte.WriteControl(3, c.T5);
                        Gte.WriteControl(4, c.T6);
                        if (c.S1 == 0)
                        {
                            c.T4 = mem.ReadU32(c.V0 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20, c.T4);
                            c.T5 = mem.ReadU32(c.V0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24, c.T5);
                            Gte.WriteControl(5, c.T4);
                            c.T6 = mem.ReadU32(c.V0 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28, c.T6);
                            Gte.WriteControl(6, c.T5);
                            Gte.WriteControl(7, c.T6);
                        }
                        // When the word at GP+4808 is nonzero, the subdivision call is bracketed
                        // by SetSp calls. Each call takes the word at GP+4828 and its result
                        // replaces that word, and GP+4808 is zero during the call and 1
                        // afterwards.
                        c.V0 = mem.ReadU32(c.GP + 4808);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4808, c.V0);
                        // The first argument is S6 (0 or 2 from flag bit 4) and the second is the
                        // state pointer.
                        c.A0 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                        if (c.V0 != 0)
                        {
                            c.A0 = mem.ReadU32(c.GP + 4828);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4828, c.A0);
                            c.RA = 2148301388u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SetSp(c, m);
                            c.A0 = c.S6;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
                            mem.WriteU32(c.GP + 4828, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                            mem.WriteU32(c.GP + 4808, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4808, 0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 2148301408u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawW_SetUpSubdividFacet__FiP25Draw_tGiveShelbyMoreCache(c, m);
                            c.A0 = mem.ReadU32(c.GP + 4828);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 4828, c.A0);
                            c.RA = 2148301420u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SetSp(c, m);
                            mem.WriteU32(c.GP + 4828, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4828, c.V0);
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.GP + 4808, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4808, c.V0);
                        }
                        else
                        {
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 2148301448u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            DrawW_SetUpSubdividFacet__FiP25Draw_tGiveShelbyMoreCache(c, m);
                        }
                        // After subdivision the matrix is reloaded from state+20..36 and the
                        // translation from state+40..52. The translation is reloaded only when S1
                        // is zero, the register that held byte state+263 before the call.
                        prev = c.S0;
                        c.V0 = c.S0 + 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 20, c.V0, prev);
                        c.T4 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                        c.T5 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 4, c.T5);
                        Gte.WriteControl(0, c.T4);
                        Gte.WriteControl(1, c.T5);
                        c.T4 = mem.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8, c.T4);
                        c.T5 = mem.ReadU32(c.V0 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12, c.T5);
                        c.T6 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 16, c.T6);
                        Gte.WriteControl(2, c.T4);
                        Gte.WriteControl(3, c.T5);
                        Gte.WriteControl(4, c.T6);
                        if (c.S1 == 0)
                        {
                            c.T4 = mem.ReadU32(c.V0 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20, c.T4);
                            c.T5 = mem.ReadU32(c.V0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24, c.T5);
                            Gte.WriteControl(5, c.T4);
                            c.T6 = mem.ReadU32(c.V0 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28, c.T6);
                            Gte.WriteControl(6, c.T5);
                            Gte.WriteControl(7, c.T6);
                        }
                    }

                    // With flag bit 7 set, a second window packet is linked in the same way as the
                    // first, but the halfwords at SP+60 and SP+62 now carry spans.
                    prev = c.S4;
                    c.V0 = c.S4 & 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 128, c.V0, prev);
                    if (c.V0 != 0)
                    {
                        // The spans are the absolute difference between texture record bytes 12
                        // and 0, and between bytes 13 and 1, each plus 1; values 0 and 63 give 64.
                        c.V1 = mem.ReadU8(c.S2 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = mem.ReadU8(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.A0 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, lhs, rhs);
                        if ((int)c.A0 < 0)
                        {
                            rhs = c.A0;
                            c.A0 = 0 - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0, rhs);
                        }
                        c.V1 = mem.ReadU8(c.S2 + 13);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = mem.ReadU8(c.S2 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = c.V1 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        c.T2 = 0x1F800000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                        if ((int)c.V1 < 0)
                        {
                            rhs = c.V1;
                            c.V1 = 0 - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, rhs);
                        }
                        prev = c.T2;
                        c.T2 |= 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 4, c.T2, prev);
                        c.A3 = 0x00FF0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                        prev = c.A3;
                        c.A3 |= 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, prev);
                        prev = c.A0;
                        c.V0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 1, c.V0, prev);
                        mem.WriteU16(c.SP + 60, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 60, c.V0);
                        prev = c.V1;
                        c.V0 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, prev);
                        c.T1 = 0xFF000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                        mem.WriteU16(c.SP + 62, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 62, c.V0);
                        mem.WriteU16(c.SP + 56, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 56, 0);
                        mem.WriteU16(c.SP + 58, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 58, 0);
                        // This is the same scratchpad head insertion as before: packet link from
                        // the slot entry, entry pointed at the packet, and the allocator advanced
                        // by 12.
                        c.V0 = mem.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        c.T0 = 0x1F800000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                        c.T0 = mem.ReadU32(c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
                        c.A0 = mem.ReadU32(c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2, c.A0);
                        prev = c.V0;
                        c.V0 <<= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.T0;
                        c.V0 = c.V0 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        lhs = c.V1;
                        rhs = c.T1;
                        c.V1 = c.V1 & c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = c.V0 & c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = c.V1 | c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                        mem.WriteU32(c.A0, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                        c.A2 = mem.ReadU32(c.S0 + 148);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 148, c.A2);
                        prev = c.SP;
                        c.A1 = c.SP + 56;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, prev);
                        prev = c.A2;
                        c.A2 <<= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, prev);
                        lhs = c.A2;
                        rhs = c.T0;
                        c.A2 = c.A2 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 8, c.A2, lhs, rhs);
                        c.V0 = mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        prev = c.A0;
                        c.V1 = c.A0 + 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 12, c.V1, prev);
                        mem.WriteU32(c.T2, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T2, c.V1);
                        lhs = c.A0;
                        rhs = c.A3;
                        c.V1 = c.A0 & c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 7, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.T1;
                        c.V0 = c.V0 & c.T1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = c.V0 | c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        // A0 is the new packet and A1 points at SP+56, which now holds zero, zero
                        // and the two spans.
                        c.RA = 2148301728u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetTexWindow_nfs4(c, m);
                    }
                }
            }
        }

        // Every path, including rejected and out-of-range quads, ends here. RA and S0-S6 are
        // restored and the 136-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 132);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
        c.S6 = mem.ReadU32(c.SP + 128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 128, c.S6);
        c.S5 = mem.ReadU32(c.SP + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 124, c.S5);
        c.S4 = mem.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 120, c.S4);
        c.S3 = mem.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 116, c.S3);
        c.S2 = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 112, c.S2);
        c.S1 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108, c.S1);
        c.S0 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104, c.S0);
        prev = c.SP;
        c.SP = c.SP + 136;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, prev);
    }
}
