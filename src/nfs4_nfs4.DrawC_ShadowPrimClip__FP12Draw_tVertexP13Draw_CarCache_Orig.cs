/*
 * Splits one four-cornered shadow primitive into four smaller ones and hands each one to
 * DivideShadowPrim. First it picks a source record through a global flag word, calls ChangeTPage
 * with a field of that record, and loads eight words from a fixed table into the GTE control
 * registers. Next it copies the four corner coordinates from the vertex array into the car cache,
 * multiplying each by four, and builds a 3-by-3 grid there. The grid adds four edge midpoints and
 * a centre, each a rounded average, and gets a two-byte value per point from the record, averaged
 * byte by byte. The four quadrant calls all read this shared grid, so the whole grid has to be
 * finished before the first call. Each register and memory operation is also passed to the PGXP
 * tracker while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Gte;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes A0 as a vertex array and A1 (kept in S7) as the car cache base. Each vertex is three
    /// 16-bit components at an 8-byte stride, indices 0 to 3. The method returns no value. Its
    /// results are the grid it writes into the cache at offsets 0xac to 0xc3 and 0x3d0 to 0x3ff,
    /// plus whatever the four callee calls produce. It uses an 0x50-byte frame. S0 to S7, FP and RA
    /// are saved at SP+0x28 to SP+0x4c, and SP+0x10 to SP+0x24 is the outgoing area for the
    /// callee's fifth to tenth arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. The callees receive the
        // uncast m.
        PSMemory b = (PSMemory) m;
        // V0 becomes a global flag word. At the branch below it decides which global pointer ends
        // up in FP.
        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 0x19f8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x19f8, c.V0);
        // Frame setup is interleaved with the global loads. The saved-register slots are all
        // written before any register they protect is reused.
        c.SP = c.SP - 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, c.SP + 80);
        b.WriteU32(c.SP + 0x48, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x48, c.FP);
        // FP starts out as the pointer held in the first global. It is replaced only when the flag
        // word is nonzero.
        c.FP = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
        c.FP = b.ReadU32(c.FP - 0x1b44); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.FP - 0x1b44, c.FP);
        b.WriteU32(c.SP + 0x28, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
        // The vertex pointer moves into S0 and the cache pointer into S7. Both are saved
        // registers, so they keep their values across the ChangeTPage call.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 0x44, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x44, c.S7);
        c.S7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        b.WriteU32(c.SP + 0x4C, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x4C, c.RA);
        b.WriteU32(c.SP + 0x40, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x40, c.S6);
        b.WriteU32(c.SP + 0x3C, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x3C, c.S5);
        b.WriteU32(c.SP + 0x38, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x38, c.S4);
        b.WriteU32(c.SP + 0x34, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x34, c.S3);
        b.WriteU32(c.SP + 0x30, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30, c.S2);
        // S1 is saved on both paths, so the frame layout is the same whichever path runs. Only the
        // nonzero path swaps FP for the pointer in a second global.
        if (c.V0 == 0u)
        {
            b.WriteU32(c.SP + 0x2C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
        }
        else
        {
            b.WriteU32(c.SP + 0x2C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
            c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.FP = b.ReadU32(c.V0 + 0x22c4); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.V0 + 0x22c4, c.FP);
        }
        // The t-prefixed temporaries hold an operand from before the write. This lets the tracker
        // get the real input even when the source and destination register are the same, as in the
        // shifts further down.
        uint t32 = c.FP;
        // The arguments are the record's address plus 6, and the constant 2. FP itself is kept
        // unchanged for the rest of the method and is later passed to every DivideShadowPrim call.
        c.A0 = c.FP + 0x6; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 30, 6, c.A0, t32);
        c.A1 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800c50b4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ChangeTPage__FPUsi(c, m);
        // Reads an eight-word table. The first five words go to GTE control registers 0 to 4 (the
        // rotation matrix) and the last three go to 5 to 7 (the translation vector). No GTE
        // command runs in this method, so this state is what the later calls see.
        c.T1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint t54 = c.T1;
        c.T1 = c.T1 + 0x7b8; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 0x7b8, c.T1, t54);
        c.T4 = b.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T1, c.T4);
        c.T5 = b.ReadU32(c.T1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T1 + 4, c.T5);
        WriteControl(0, c.T4);
        WriteControl(1, c.T5);
        c.T4 = b.ReadU32(c.T1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T1 + 8, c.T4);
        c.T5 = b.ReadU32(c.T1 + 0xc); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T1 + 0xc, c.T5);
        c.T6 = b.ReadU32(c.T1 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T1 + 0x10, c.T6);
        WriteControl(2, c.T4);
        WriteControl(3, c.T5);
        WriteControl(4, c.T6);
        // The table base is rebuilt with the same value. The remaining three words are at offsets
        // 0x14 to 0x1c.
        c.T1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        uint tC8 = c.T1;
        c.T1 = c.T1 + 0x7b8; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 0x7b8, c.T1, tC8);
        c.T4 = b.ReadU32(c.T1 + 0x14); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.T1 + 0x14, c.T4);
        c.T5 = b.ReadU32(c.T1 + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.T1 + 0x18, c.T5);
        WriteControl(5, c.T4);
        c.T6 = b.ReadU32(c.T1 + 0x1c); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.T1 + 0x1c, c.T6);
        WriteControl(6, c.T5);
        WriteControl(7, c.T6);
        // These are fixed pointers into the grid. Each grid point holds 6 bytes of coordinates
        // followed by a 2-byte value, and points sit 8 bytes apart. S3 is the v0-v1 midpoint, S5
        // the centre and S6 the v2-v0 midpoint. S1, S2 and, later, S0 point at the 2-byte values
        // of those three points.
        uint tEF = c.S7;
        c.S3 = c.S7 + 0x3d8; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 23, 0x3d8, c.S3, tEF);
        uint tEF2 = c.S7;
        c.S5 = c.S7 + 0x3f8; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 23, 0x3f8, c.S5, tEF2);
        // Vertex 0 goes to the cache at 0xac, 0xae and 0xb0. ReadU16 does not sign-extend, but the
        // 16-bit stores keep the same bits, so the sign is intact when these are read back later.
        c.V0 = b.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        c.V1 = b.ReadU16(c.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2, c.V1);
        c.A0 = b.ReadU16(c.S0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 4, c.A0);
        uint tFB = c.S7;
        c.S6 = c.S7 + 0x3f0; if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 23, 0x3f0, c.S6, tFB);
        b.WriteU16(c.S7 + 0xac, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xac, c.V0);
        uint tF17 = c.S0;
        c.V0 = c.S0 + 0x8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 8, c.V0, tF17);
        b.WriteU16(c.S7 + 0xae, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xae, c.V1);
        b.WriteU16(c.S7 + 0xb0, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S7 + 0xb0, c.A0);
        // Vertex 1, at offset 8 in the array, is copied to 0xb4, 0xb6 and 0xb8.
        c.V1 = b.ReadU16(c.S0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 8, c.V1);
        c.A0 = b.ReadU16(c.V0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
        c.V0 = b.ReadU16(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4, c.V0);
        uint t145 = c.S7;
        c.S1 = c.S7 + 0x3de; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 23, 0x3de, c.S1, t145);
        b.WriteU16(c.S7 + 0xb8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xb8, c.V0);
        uint t167 = c.S0;
        c.V0 = c.S0 + 0x18; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 0x18, c.V0, t167);
        b.WriteU16(c.S7 + 0xb4, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xb4, c.V1);
        b.WriteU16(c.S7 + 0xb6, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S7 + 0xb6, c.A0);
        // Vertex 3, at offset 0x18, goes into the third slot at 0xbc. The slots 0xac, 0xb4 and
        // 0xbc therefore hold v0, v1 and v3, and vertex 2 is placed at 0x3d0.
        c.V1 = b.ReadU16(c.S0 + 0x18); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x18, c.V1);
        c.A0 = b.ReadU16(c.V0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
        c.V0 = b.ReadU16(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4, c.V0);
        uint t19E = c.S7;
        c.S2 = c.S7 + 0x3f6; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 23, 0x3f6, c.S2, t19E);
        b.WriteU16(c.S7 + 0xbc, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xbc, c.V1);
        uint t1B0 = c.S0;
        c.V1 = c.S0 + 0x10; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 0x10, c.V1, t1B0);
        b.WriteU16(c.S7 + 0xbe, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S7 + 0xbe, c.A0);
        b.WriteU16(c.S7 + 0xc0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xc0, c.V0);
        // Vertex 2, at offset 0x10, is kept in A1, A2 and A0. It is stored at 0x3d0 to 0x3d4 and
        // later scaled from these registers instead of being re-read.
        c.A1 = b.ReadU16(c.S0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 0x10, c.A1);
        c.A2 = b.ReadU16(c.V1 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 2, c.A2);
        // Scaling starts here. Every stored component is shifted left by 2 and written back as 16
        // bits, so 1500 becomes 6000. 9000 becomes 36000, which no longer fits in 16 bits and
        // reads back as -29536 after sign extension.
        c.V0 = b.ReadU16(c.S7 + 0xac); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xac, c.V0);
        c.A0 = b.ReadU16(c.V1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 4, c.A0);
        c.V1 = b.ReadU16(c.S7 + 0xb0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xb0, c.V1);
        uint t218 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t218);
        b.WriteU16(c.S7 + 0xac, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xac, c.V0);
        c.V0 = b.ReadU16(c.S7 + 0xae); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xae, c.V0);
        uint t251 = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t251);
        b.WriteU16(c.S7 + 0xb0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xb0, c.V1);
        c.V1 = b.ReadU16(c.S7 + 0xb6); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xb6, c.V1);
        uint t26A = c.S7;
        // S0 now points at the centre point's 2-byte value. All four vertices have already been
        // read, so the vertex pointer is no longer needed.
        c.S0 = c.S7 + 0x3fe; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, 0x3fe, c.S0, t26A);
        b.WriteU16(c.S7 + 0x3d0, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S7 + 0x3d0, c.A1);
        b.WriteU16(c.S7 + 0x3d2, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S7 + 0x3d2, c.A2);
        b.WriteU16(c.S7 + 0x3d4, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S7 + 0x3d4, c.A0);
        uint t2A3 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t2A3);
        b.WriteU16(c.S7 + 0xae, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xae, c.V0);
        c.V0 = b.ReadU16(c.S7 + 0xb4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xb4, c.V0);
        uint t2DE = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t2DE);
        uint tHm = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tHm);
        b.WriteU16(c.S7 + 0xb4, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xb4, c.V0);
        b.WriteU16(c.S7 + 0xb6, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xb6, c.V1);
        c.V0 = b.ReadU16(c.S7 + 0xb8); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xb8, c.V0);
        c.V1 = b.ReadU16(c.S7 + 0xbc); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xbc, c.V1);
        uint t34B = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t34B);
        b.WriteU16(c.S7 + 0xb8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xb8, c.V0);
        c.V0 = b.ReadU16(c.S7 + 0xbe); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xbe, c.V0);
        uint t386 = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t386);
        b.WriteU16(c.S7 + 0xbc, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xbc, c.V1);
        c.V1 = b.ReadU16(c.S7 + 0xc0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xc0, c.V1);
        uint t3AF = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t3AF);
        uint t3D4 = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t3D4);
        b.WriteU16(c.S7 + 0xbe, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xbe, c.V0);
        // Vertex 2 is scaled from its register copies. The results overwrite the unscaled values
        // stored at 0x3d0 to 0x3d4 a few steps earlier.
        c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        b.WriteU16(c.S7 + 0xc0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xc0, c.V1);
        c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
        uint t3F8 = c.V0;
        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t3F8);
        uint t41D = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t41D);
        b.WriteU16(c.S7 + 0x3d2, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3d2, c.V1);
        c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        b.WriteU16(c.S7 + 0x3d0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3d0, c.V0);
        // Midpoint phase. From here the reads sign-extend, so negative components average
        // correctly. Each result is (a + b + 1) >> 1 with an arithmetic shift: 400 and 403 give
        // 402, and -5 and -2 give -3. A sum of two 16-bit values cannot overflow 32 bits, and the
        // average always fits back into 16 bits.
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xac); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xac, c.V0);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xb4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xb4, c.A0);
        uint t480 = c.V1;
        c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t480);
        b.WriteU16(c.S7 + 0x3d4, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3d4, c.V1);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xae); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xae, c.V1);
        uint t4A3 = c.V0;
        uint t4A0 = c.A0;
        c.V0 = t4A3 + t4A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t4A3, t4A0);
        uint t4AD = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t4AD);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xb6); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xb6, c.A0);
        uint t4BA = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t4BA);
        // This is the x of the v0-v1 midpoint at 0x3d8. Its y goes to 0x3da and its z to 0x3dc.
        b.WriteU16(c.S7 + 0x3d8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3d8, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xb0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xb0, c.V0);
        uint t4E7 = c.V1;
        uint t4E4 = c.A0;
        c.V1 = t4E7 + t4E4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t4E7, t4E4);
        uint t4F1 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t4F1);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xb8); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xb8, c.A0);
        uint t4FE = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t4FE);
        b.WriteU16(c.S7 + 0x3da, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3da, c.V1);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xb4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xb4, c.V1);
        uint t52B = c.V0;
        uint t528 = c.A0;
        c.V0 = t52B + t528; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t52B, t528);
        uint t535 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t535);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xbc); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xbc, c.A0);
        uint t542 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t542);
        b.WriteU16(c.S7 + 0x3dc, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3dc, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xb6); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xb6, c.V0);
        uint t56F = c.V1;
        uint t56C = c.A0;
        c.V1 = t56F + t56C; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t56F, t56C);
        uint t579 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t579);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xbe); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xbe, c.A0);
        uint t586 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t586);
        // The v1-v3 midpoint is written to 0x3e0 to 0x3e4.
        b.WriteU16(c.S7 + 0x3e0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3e0, c.V1);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xb8); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xb8, c.V1);
        uint t5B3 = c.V0;
        uint t5B0 = c.A0;
        c.V0 = t5B3 + t5B0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t5B3, t5B0);
        uint t5BD = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t5BD);
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0xc0); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0xc0, c.A0);
        uint t5CA = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t5CA);
        b.WriteU16(c.S7 + 0x3e2, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3e2, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xbc); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xbc, c.V0);
        uint t5F7 = c.V1;
        uint t5F4 = c.A0;
        c.V1 = t5F7 + t5F4; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t5F7, t5F4);
        uint t601 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t601);
        // The v3-v2 midpoint at 0x3e8 to 0x3ec takes vertex 2 from 0x3d0, which must already hold
        // the scaled values.
        c.A0 = (uint)(short)b.ReadU16(c.S7 + 0x3d0); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 0x3d0, c.A0);
        uint t60E = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t60E);
        b.WriteU16(c.S7 + 0x3e4, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3e4, c.V1);
        uint t611 = c.V0;
        uint t612 = c.A0;
        c.V0 = t611 + t612; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t611, t612);
        uint t613 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t613);
        uint t614 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t614);
        b.WriteU16(c.S7 + 0x3e8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3e8, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xbe); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xbe, c.V0);
        // Vertex 2's scaled y and z are read here for the v3-v2 midpoint's y and z. The v2-v0
        // midpoint at 0x3f0 to 0x3f4 follows.
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0x3d2); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0x3d2, c.V1);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0x3d4); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0x3d4, c.A1);
        uint t615 = c.V0;
        uint t616 = c.V1;
        c.V0 = t615 + t616; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t615, t616);
        uint t617 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t617);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xc0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xc0, c.V1);
        uint t618 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t618);
        b.WriteU16(c.S7 + 0x3ea, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3ea, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0x3d0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0x3d0, c.V0);
        uint t619 = c.V1;
        uint t61A = c.A1;
        c.V1 = t619 + t61A; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t619, t61A);
        uint t61B = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t61B);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0xac); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0xac, c.A1);
        uint t61C = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t61C);
        b.WriteU16(c.S7 + 0x3ec, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3ec, c.V1);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0x3d2); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0x3d2, c.V1);
        uint t61D = c.V0;
        uint t61E = c.A1;
        c.V0 = t61D + t61E; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t61D, t61E);
        uint t61F = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t61F);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0xae); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0xae, c.A1);
        uint t620 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t620);
        b.WriteU16(c.S7 + 0x3f0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3f0, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0x3d4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0x3d4, c.V0);
        uint t621 = c.V1;
        uint t622 = c.A1;
        c.V1 = t621 + t622; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t621, t622);
        uint t623 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t623);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0xb0); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0xb0, c.A1);
        uint t624 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t624);
        b.WriteU16(c.S7 + 0x3f2, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3f2, c.V1);
        // The centre at 0x3f8 to 0x3fc is the midpoint of v0 and v3 only, the diagonal of the four
        // corners, not an average of all four.
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xac); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xac, c.V1);
        uint t625 = c.V0;
        uint t626 = c.A1;
        c.V0 = t625 + t626; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t625, t626);
        uint t627 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t627);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0xbc); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0xbc, c.A1);
        uint t628 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t628);
        b.WriteU16(c.S7 + 0x3f4, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3f4, c.V0);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xbe); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xbe, c.V0);
        uint t629 = c.V1;
        uint t62A = c.A1;
        c.V1 = t629 + t62A; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t629, t62A);
        uint t62B = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t62B);
        c.A1 = (uint)(short)b.ReadU16(c.S7 + 0xae); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S7 + 0xae, c.A1);
        uint t62C = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t62C);
        b.WriteU16(c.S7 + 0x3f8, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0x3f8, c.V1);
        c.V1 = (uint)(short)b.ReadU16(c.S7 + 0xc0); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 0xc0, c.V1);
        uint t62D = c.A1;
        uint t62E = c.V0;
        c.A1 = t62D + t62E; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t62D, t62E);
        uint t62F = c.A1;
        c.A1 = c.A1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t62F);
        c.V0 = (uint)(short)b.ReadU16(c.S7 + 0xb0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 0xb0, c.V0);
        uint t630 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, t630);
        b.WriteU16(c.S7 + 0x3fa, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S7 + 0x3fa, c.A1);
        uint t631 = c.V0;
        uint t632 = c.V1;
        c.V0 = t631 + t632; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t631, t632);
        uint t633 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t633);
        uint t634 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t634);
        b.WriteU16(c.S7 + 0x3fc, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0x3fc, c.V0);
        // Four halfwords are read from the record at FP offsets 0, 4, 8 and 0xc. They belong to
        // vertices 0, 1, 2 and 3, and each goes into the 2-byte gap after its corner: 0xb2, 0xba,
        // 0x3d6 and 0xc2.
        c.V0 = b.ReadU16(c.FP); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.FP, c.V0);
        c.V1 = b.ReadU16(c.FP + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.FP + 4, c.V1);
        c.A3 = b.ReadU16(c.FP + 0xc); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.FP + 0xc, c.A3);
        c.T0 = b.ReadU16(c.FP + 8); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.FP + 8, c.T0);
        // The register arguments for the first call are set up between the averaging steps. The
        // averaging only uses V0, V1 and T0, so A0 to A3 keep these values until the call.
        c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        b.WriteU16(c.S7 + 0xb2, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7 + 0xb2, c.V0);
        // Reading one byte right after the halfword store gives its lower-address byte. Byte loads
        // clear the tracker's state for the destination register.
        c.V0 = b.ReadU8(c.S7 + 0xb2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t635 = c.S7;
        c.A0 = c.S7 + 0xac; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 0xac, c.A0, t635);
        b.WriteU16(c.S7 + 0xba, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S7 + 0xba, c.V1);
        c.V1 = b.ReadU8(c.S7 + 0xba); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        b.WriteU16(c.S7 + 0xc2, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S7 + 0xc2, c.A3);
        c.A3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        b.WriteU16(c.S7 + 0x3d6, (ushort)c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.S7 + 0x3d6, c.T0);
        // The first bytes of v0 and v1 are averaged as unsigned values with rounding up: 10 and 13
        // give 12. The largest case is 255, 255 plus 1, which is 511, and shifting gives 255, so
        // the result always fits one byte.
        uint t636 = c.V0;
        uint t637 = c.V1;
        c.V0 = t636 + t637; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t636, t637);
        uint t638 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t638);
        uint t639 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t639);
        b.WriteU8(c.S7 + 0x3de, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3de, c.V0);
        // The second byte of each pair is averaged on its own, so no carry passes from the first
        // byte into the second. Averaging the whole halfword would let that happen.
        c.V0 = b.ReadU8(c.S7 + 0xb3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = b.ReadU8(c.S7 + 0xbb); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.T0 = b.ReadU8(c.S7 + 0xc2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t63A = c.V0;
        uint t63B = c.V1;
        c.V0 = t63A + t63B; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t63A, t63B);
        uint t63C = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t63C);
        c.V1 = b.ReadU8(c.S7 + 0xba); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint t63D = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t63D);
        b.WriteU8(c.S7 + 0x3df, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3df, c.V0);
        c.V0 = b.ReadU8(c.S7 + 0xbb); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t63E = c.V1;
        uint t63F = c.T0;
        c.V1 = t63E + t63F; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t63E, t63F);
        uint t640 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t640);
        c.T0 = b.ReadU8(c.S7 + 0xc3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t641 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t641);
        // The v1-v3 value is stored at 0x3e6 and 0x3e7.
        b.WriteU8(c.S7 + 0x3e6, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3e6, c.V1);
        c.V1 = b.ReadU8(c.S7 + 0xc2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint t642 = c.V0;
        uint t643 = c.T0;
        c.V0 = t642 + t643; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t642, t643);
        uint t644 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t644);
        c.T0 = b.ReadU8(c.S7 + 0x3d6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t645 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t645);
        b.WriteU8(c.S7 + 0x3e7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3e7, c.V0);
        c.V0 = b.ReadU8(c.S7 + 0xc3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t646 = c.V1;
        uint t647 = c.T0;
        c.V1 = t646 + t647; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t646, t647);
        uint t648 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t648);
        c.T0 = b.ReadU8(c.S7 + 0x3d7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t649 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t649);
        // The v3-v2 value is stored at 0x3ee and 0x3ef. Vertex 2's bytes come from 0x3d6, which
        // was written a few steps above.
        b.WriteU8(c.S7 + 0x3ee, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3ee, c.V1);
        c.V1 = b.ReadU8(c.S7 + 0x3d6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint t64A = c.V0;
        uint t64B = c.T0;
        c.V0 = t64A + t64B; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t64A, t64B);
        uint t64C = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t64C);
        c.T0 = b.ReadU8(c.S7 + 0xb2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t64D = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t64D);
        b.WriteU8(c.S7 + 0x3ef, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3ef, c.V0);
        c.V0 = b.ReadU8(c.S7 + 0x3d7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t64E = c.V1;
        uint t64F = c.T0;
        c.V1 = t64E + t64F; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t64E, t64F);
        uint t650 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t650);
        c.T0 = b.ReadU8(c.S7 + 0xb3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t651 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t651);
        // The v2-v0 value is stored at 0x3f6 and 0x3f7.
        b.WriteU8(c.S7 + 0x3f6, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3f6, c.V1);
        c.V1 = b.ReadU8(c.S7 + 0xb2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint t652 = c.V0;
        uint t653 = c.T0;
        c.V0 = t652 + t653; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t652, t653);
        uint t654 = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t654);
        c.T0 = b.ReadU8(c.S7 + 0xc2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t655 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t655);
        b.WriteU8(c.S7 + 0x3f7, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3f7, c.V0);
        c.V0 = b.ReadU8(c.S7 + 0xb3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint t656 = c.V1;
        uint t657 = c.T0;
        c.V1 = t656 + t657; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t656, t657);
        uint t658 = c.V1;
        c.V1 = c.V1 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t658);
        c.T0 = b.ReadU8(c.S7 + 0xc3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        uint t659 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, t659);
        // The centre value is the byte-wise average of v0 and v3, matching the diagonal used for
        // the centre coordinates.
        b.WriteU8(c.S7 + 0x3fe, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3fe, c.V1);
        uint t65A = c.V0;
        uint t65B = c.T0;
        c.V0 = t65A + t65B; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t65A, t65B);
        uint t65C = c.V0;
        c.V0 = c.V0 + 0x1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t65C);
        uint t65D = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t65D);
        b.WriteU8(c.S7 + 0x3ff, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S7 + 0x3ff, c.V0);
        uint t65E = c.S7;
        // Stack arguments for the first call. SP+0x10 to 0x1c hold the four 2-byte-value pointers,
        // in the same order as the coordinate pointers in A0 to A3. SP+0x20 holds the record and
        // SP+0x24 the cache. This quadrant is the one at v0: v0, the v0-v1 midpoint, the centre
        // and the v2-v0 midpoint.
        c.V0 = c.S7 + 0xb2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 0xb2, c.V0, t65E);
        b.WriteU32(c.SP + 0x10, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        b.WriteU32(c.SP + 0x14, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        b.WriteU32(c.SP + 0x18, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        b.WriteU32(c.SP + 0x1C, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x1C, c.S2);
        b.WriteU32(c.SP + 0x20, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x20, c.FP);
        b.WriteU32(c.SP + 0x24, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x24, c.S7);
        // RA gets the return address the callee would go back to. It is overwritten for every
        // call, so the caller's RA is reloaded from the frame at the end.
        c.RA = 0x800c54c0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache(c, m);
        // Second quadrant, the one at v1: the v0-v1 midpoint, v1, the v1-v3 midpoint and the
        // centre. S3 is copied into A0 before it is repointed at 0x3e6 below. The code reuses S
        // registers after each call, so they must come back unchanged.
        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        uint t6AC = c.S7;
        c.A1 = c.S7 + 0xb4; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 0xb4, c.A1, t6AC);
        uint t6B6 = c.S7;
        c.S4 = c.S7 + 0x3e0; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 23, 0x3e0, c.S4, t6B6);
        c.A2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
        c.A3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
        uint t6C7 = c.S7;
        c.V0 = c.S7 + 0xba; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 0xba, c.V0, t6C7);
        uint t6D1 = c.S7;
        c.S3 = c.S7 + 0x3e6; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 23, 0x3e6, c.S3, t6D1);
        // The 2-byte values for the second call follow the same order: the v0-v1 midpoint, v1 at
        // 0xba, the v1-v3 midpoint (the new S3) and the centre (S0).
        b.WriteU32(c.SP + 0x10, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10, c.S1);
        b.WriteU32(c.SP + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
        b.WriteU32(c.SP + 0x18, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x18, c.S3);
        b.WriteU32(c.SP + 0x1C, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x1C, c.S0);
        b.WriteU32(c.SP + 0x20, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x20, c.FP);
        b.WriteU32(c.SP + 0x24, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x24, c.S7);
        c.RA = 0x800c54f8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache(c, m);
        // Third quadrant, the one at v2: the v2-v0 midpoint, the centre, the v3-v2 midpoint (S1
        // now 0x3e8) and v2 at 0x3d0.
        c.A0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
        c.A1 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        uint t73B = c.S7;
        c.S1 = c.S7 + 0x3e8; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 23, 0x3e8, c.S1, t73B);
        c.A2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        uint t745 = c.S7;
        c.A3 = c.S7 + 0x3d0; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 23, 0x3d0, c.A3, t745);
        // The old S2, the v2-v0 value, has to be stored before the next line repoints S2 at 0x3ee.
        // In the other order the v3-v2 value would be passed twice.
        b.WriteU32(c.SP + 0x10, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x10, c.S2);
        uint t74E = c.S7;
        c.S2 = c.S7 + 0x3ee; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 23, 0x3ee, c.S2, t74E);
        uint t755 = c.S7;
        c.V0 = c.S7 + 0x3d6; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 0x3d6, c.V0, t755);
        b.WriteU32(c.SP + 0x14, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x14, c.S0);
        b.WriteU32(c.SP + 0x18, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        b.WriteU32(c.SP + 0x1C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x1C, c.V0);
        b.WriteU32(c.SP + 0x20, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x20, c.FP);
        b.WriteU32(c.SP + 0x24, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x24, c.S7);
        c.RA = 0x800c5530u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache(c, m);
        // Fourth quadrant, the one at v3: the centre, the v1-v3 midpoint (S4), v3 at 0xbc and the
        // v3-v2 midpoint (S1). Its 2-byte values are S0, S3, 0xc2 and S2, in that order.
        c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        uint t77A = c.S7;
        c.A2 = c.S7 + 0xbc; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, 0xbc, c.A2, t77A);
        c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        uint t783 = c.S7;
        c.V0 = c.S7 + 0xc2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, 0xc2, c.V0, t783);
        b.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        b.WriteU32(c.SP + 0x14, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x14, c.S3);
        b.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x18, c.V0);
        b.WriteU32(c.SP + 0x1C, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x1C, c.S2);
        b.WriteU32(c.SP + 0x20, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x20, c.FP);
        b.WriteU32(c.SP + 0x24, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x24, c.S7);
        c.RA = 0x800c5560u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache(c, m);
        // The epilogue reloads every saved register from the slots written at entry and then
        // releases the 0x50-byte frame.
        c.RA = b.ReadU32(c.SP + 0x4C); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
        c.FP = b.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x48, c.FP);
        c.S7 = b.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x44, c.S7);
        c.S6 = b.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x40, c.S6);
        c.S5 = b.ReadU32(c.SP + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x3C, c.S5);
        c.S4 = b.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x38, c.S4);
        c.S3 = b.ReadU32(c.SP + 0x34); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x34, c.S3);
        c.S2 = b.ReadU32(c.SP + 0x30); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
        c.S1 = b.ReadU32(c.SP + 0x2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
        uint t7FB = c.SP;
        c.SP = c.SP + 0x50; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x50, c.SP, t7FB);
    }
}
