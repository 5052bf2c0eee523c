/*
 * Advances every particle in a weather effect by one step, using a per-view camera record passed
 * in A0, a particle count in A1, an 8-byte-per-particle array in A2 and a per-particle byte array
 * in A3. It first prepares matrices through the weather and math helpers, then finds how far the
 * record's position has moved since the last call for the same slot, divided by 1024. It runs that
 * movement and a fixed vector through the GTE to get an offset shared by all particles. It also
 * transforms a table of 12 small byte vectors. In the last loop, each particle gets the shared
 * offset plus one of those 12 vectors chosen by its index modulo 12, is passed to
 * Weather_CheckAndResetParticles, and is written back. Register values are mirrored into the PGXP
 * tracker whenever Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Follows the MIPS calling convention on CpuContext: arguments arrive in A0–A3, S0–S6 and RA
    /// are preserved through a 264-byte stack frame, and all locals live in that frame in PSMemory
    /// rather than in C# variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Weather_ProcessParticles__FP13DRender_tViewiP7SVECTORPc_Orig(CpuContext c, IMemory m)
    {
        // Every memory access below uses PSMemory's typed reads and writes, so the cast assumes
        // the caller always passes a PSMemory.
        var ps = (PSMemory)m;
        // Frame layout as used below: SP+16 and SP+56 are matrix buffers for the helper calls,
        // SP+104..108 the shared offset, SP+112..118 the GTE input vector, SP+120..131 the GTE
        // output, and SP+136..231 twelve 8-byte transformed vectors. Saved registers sit at
        // SP+232..263.
        uint sp = c.SP; c.SP = sp - 264u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -264, c.SP, sp);
        ps.WriteU32(c.SP + 244u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 244u, c.S3);
        // The four arguments are moved into S3–S6 because the helper calls below may overwrite
        // A0–A3, while S registers stay preserved across them.
        c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        ps.WriteU32(c.SP + 248u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 248u, c.S4);
        c.S4 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
        ps.WriteU32(c.SP + 252u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 252u, c.S5);
        c.S5 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
        ps.WriteU32(c.SP + 256u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 256u, c.S6);
        c.S6 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
        ps.WriteU32(c.SP + 240u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 240u, c.S2);
        // S2 holds the record address plus 104. It is passed here and again to Weather_SetMatrix,
        // and it only becomes the particle pointer once the final loop starts.
        uint t0 = c.S3; c.S2 = c.S3 + 104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, 104, c.S2, t0);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        ps.WriteU32(c.SP + 236u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 236u, c.S1);
        // S1 keeps the address of the SP+56 buffer so that the next two calls can receive it
        // without computing it again.
        uint t1 = c.SP; c.S1 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, t1);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        ps.WriteU32(c.SP + 260u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 260u, c.RA);
        ps.WriteU32(c.SP + 232u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 232u, c.S0);
        // Each RA constant is the guest return address of the matching call site, so the callee
        // sees the same return address that a real jal would give it.
        c.RA = 0x800e3c24u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Weather_QuickReOrthogonalize__FP10matrixtdefT0(c, m);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        uint t2 = c.SP; c.A2 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, t2);
        // S0 is loaded with the base of a table of 36-byte entries. It is indexed by the word at
        // record+4.
        c.S0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
        uint t3 = c.S0; c.S0 = c.S0 + 18228u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 18228, c.S0, t3);
        // The shift, add and shift compute index*36 as ((index<<3)+index)<<2. For example, index 2
        // gives (16+2)*4 = 72 bytes into the table.
        uint t4 = c.V0; c.A0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, t4);
        uint t5 = c.A0; uint t6 = c.V0; c.A0 = t5 + t6; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t5, t6);
        uint t7 = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t7);
        uint t8 = c.A0; uint t9 = c.S0; c.A0 = t8 + t9; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t8, t9);
        c.RA = 0x800e3c4cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 set to that 36-byte slot, A1 set to the SP+56 buffer and A2 set to the
        // SP+16 buffer.
        Math_fasttransmult__FP10matrixtdefN20(c, m);
        c.V0 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // The slot address is computed again the same way, because V0 and A0 are not kept across
        // the previous call.
        uint tA = c.V0; c.A1 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 3, c.A1, tA);
        uint tB = c.A1; uint tC = c.V0; c.A1 = tB + tC; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tB, tC);
        uint tD = c.A1; c.A1 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, tD);
        uint tE = c.A1; uint tF = c.S0; c.A1 = tE + tF; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, tE, tF);
        c.RA = 0x800e3c68u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Passed the SP+56 buffer in A0 and the same 36-byte slot in A1.
        transpose(c, m);
        uint t10 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t10);
        c.A1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        c.RA = 0x800e3c78u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Receives the SP+16 buffer, the particle count and the particle array, which are the same
        // count and array that the final loop walks.
        Weather_TransformVertex__FP10matrixtdefiP7SVECTOR(c, m);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x800e3c80u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The MVMVA transforms below are issued only after this call, which receives record+104.
        Weather_SetMatrix__FP10matrixtdef(c, m);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
        // A1 becomes the base of a second table with 12-byte entries, each holding three words. It
        // is indexed by the same word at record+4, using index*12 computed as
        // ((index<<1)+index)<<2.
        uint t12 = c.V0; c.A1 = c.V0 + 18204u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 18204, c.A1, t12);
        uint t13 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t13);
        uint t14 = c.V0; uint t15 = c.V1; c.V0 = t14 + t15; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t14, t15);
        uint t16 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t16);
        uint t17 = c.V0; uint t18 = c.A1; c.V0 = t17 + t18; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t17, t18);
        c.V1 = ps.ReadU32(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8u, c.V1);
        c.V0 = ps.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // X difference: the record's word at +8 minus the stored word at slot+0.
        uint t19 = c.V1; uint t20 = c.V0; c.V0 = t19 - t20; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t19, t20);
        // Adding 1023 to a negative value before the arithmetic shift makes the division by 1024
        // round toward zero. For example, -1500 becomes -477, and shifting that gives -1; shifting
        // -1500 directly would give -2. Positive values such as 1500 simply shift to 1.
        if ((int)(c.V0) >= 0)
        {
            // A0 is set to record+8 on both paths. The Y and Z steps read the record through it at
            // +4 and +8.
            uint t21 = c.S3; c.A0 = c.S3 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 8, c.A0, t21);
        }
        else
        {
            uint t22 = c.S3; c.A0 = c.S3 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 8, c.A0, t22);
            uint t23 = c.V0; c.V0 = c.V0 + 1023u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1023, c.V0, t23);
        }
        uint t24 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t24);
        // The scaled X difference is stored as a halfword, so any bits above 16 are dropped.
        ps.WriteU16(c.SP + 112u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 112u, c.V0);
        c.V1 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
        uint t25 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t25);
        uint t26 = c.V0; uint t27 = c.V1; c.V0 = t26 + t27; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t26, t27);
        uint t28 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t28);
        uint t29 = c.V0; uint t30 = c.A1; c.V0 = t29 + t30; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t29, t30);
        // Y difference: the record's word at +12 minus the slot's word at +4, rounded and scaled
        // the same way as X.
        c.V1 = ps.ReadU32(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
        c.V0 = ps.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4u, c.V0);
        uint t31 = c.V1; uint t32 = c.V0; c.V0 = t31 - t32; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t31, t32);
        if ((int)(c.V0) < 0)
        {
            uint t33 = c.V0; c.V0 = c.V0 + 1023u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1023, c.V0, t33);
        }
        uint t34 = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t34);
        ps.WriteU16(c.SP + 114u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 114u, c.V0);
        c.V1 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
        uint t35 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t35);
        uint t36 = c.V0; uint t37 = c.V1; c.V0 = t36 + t37; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t36, t37);
        uint t38 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t38);
        uint t39 = c.V0; uint t3A = c.A1; c.V0 = t39 + t3A; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t39, t3A);
        // Z difference: the record's word at +16 minus the slot's word at +8.
        c.V1 = ps.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);
        c.V0 = ps.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
        uint t3B = c.V1; uint t3C = c.V0; c.V0 = t3B - t3C; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t3B, t3C);
        if ((int)(c.V0) < 0)
        {
            uint t3D = c.V0; c.V0 = c.V0 + 1023u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1023, c.V0, t3D);
        }
        uint t3E = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, t3E);
        // A3 points at the three halfwords at SP+112, which are loaded into GTE data registers 0
        // and 1 as one vector. The unused halfword at SP+118 rides along in register 1.
        uint t3F = c.SP; c.A3 = c.SP + 112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 112, c.A3, t3F);
        ps.WriteU16(c.SP + 116u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 116u, c.V0);
        uint tEA = ps.ReadU32(c.A3); Gte.Write(0, tEA); PgxpCpu.Lwc2(0, c.A3, tEA);
        uint tEB = ps.ReadU32(c.A3 + 4u); Gte.Write(1, tEB); PgxpCpu.Lwc2(1, c.A3 + 4u, tEB);
        // This MVMVA transforms the movement vector. Its results are read from GTE registers 25–27
        // a few lines later.
        Gte.MvmvaOp(12, false, 0, 0, 0);
        c.V1 = ps.ReadU32(c.S3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 4u, c.V1);
        uint tEE = c.SP; c.A2 = c.SP + 120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 120, c.A2, tEE);
        uint tEF = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tEF);
        uint tF0 = c.V0; uint tF1 = c.V1; c.V0 = tF0 + tF1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tF0, tF1);
        uint tF2 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tF2);
        uint tF3 = c.V0; uint tF4 = c.A1; c.V0 = tF3 + tF4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tF3, tF4);
        // The record's current position words at +8, +12 and +16 replace the slot's stored
        // position. This happens only after the differences were taken, so the next call with the
        // same index measures movement from this position.
        c.T4 = ps.ReadU32(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S3 + 8u, c.T4);
        c.T5 = ps.ReadU32(c.S3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S3 + 12u, c.T5);
        c.T6 = ps.ReadU32(c.S3 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S3 + 16u, c.T6);
        ps.WriteU32(c.V0, c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0, c.T4);
        ps.WriteU32(c.V0 + 4u, c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 + 4u, c.T5);
        ps.WriteU32(c.V0 + 8u, c.T6); if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.V0 + 8u, c.T6);
        // The three 32-bit GTE results go to SP+120, +124 and +128. Only their low halfwords are
        // read back below.
        uint tFD = Gte.Read(25); ps.WriteU32(c.A2, tFD); PgxpCpu.Swc2(25, c.A2, tFD);
        uint tFE = Gte.Read(26); ps.WriteU32(c.A2 + 4u, tFE); PgxpCpu.Swc2(26, c.A2 + 4u, tFE);
        uint tFF = Gte.Read(27); ps.WriteU32(c.A2 + 8u, tFF); PgxpCpu.Swc2(27, c.A2 + 8u, tFF);
        c.V0 = ps.ReadU16(c.SP + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 120u, c.V0);
        c.V1 = ps.ReadU16(c.SP + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 124u, c.V1);
        // The transformed X and Y are negated, and the negated Z follows at SP+108. This leaves
        // the negated movement vector at SP+104..108.
        uint t100 = 0u; uint t101 = c.V0; c.V0 = t100 - t101; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t100, t101);
        uint t102 = 0u; uint t103 = c.V1; c.V1 = t102 - t103; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, t102, t103);
        ps.WriteU16(c.SP + 106u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 106u, c.V1);
        c.V1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // A0 and V1 point at a fixed three-halfword vector in global memory. It is copied into the
        // GTE input slot at SP+112..116 and transformed in the same way.
        uint t104 = c.V1; c.A0 = c.V1 + 18176u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 18176, c.A0, t104);
        ps.WriteU16(c.SP + 104u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 104u, c.V0);
        c.V0 = ps.ReadU16(c.SP + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 128u, c.V0);
        c.V1 = ps.ReadU16(c.V1 + 18176u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 18176u, c.V1);
        c.A1 = ps.ReadU16(c.A0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 2u, c.A1);
        c.A0 = ps.ReadU16(c.A0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0 + 4u, c.A0);
        uint t105 = 0u; uint t106 = c.V0; c.V0 = t105 - t106; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t105, t106);
        ps.WriteU16(c.SP + 108u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 108u, c.V0);
        ps.WriteU16(c.SP + 112u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 112u, c.V1);
        ps.WriteU16(c.SP + 114u, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 114u, c.A1);
        ps.WriteU16(c.SP + 116u, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 116u, c.A0);
        uint t10A = ps.ReadU32(c.A3); Gte.Write(0, t10A); PgxpCpu.Lwc2(0, c.A3, t10A);
        uint t10B = ps.ReadU32(c.A3 + 4u); Gte.Write(1, t10B); PgxpCpu.Lwc2(1, c.A3 + 4u, t10B);
        Gte.MvmvaOp(12, false, 0, 0, 0);
        // A2 still holds SP+120, so this second result replaces the first one in the output slots.
        uint t10E = Gte.Read(25); ps.WriteU32(c.A2, t10E); PgxpCpu.Swc2(25, c.A2, t10E);
        uint t10F = Gte.Read(26); ps.WriteU32(c.A2 + 4u, t10F); PgxpCpu.Swc2(26, c.A2 + 4u, t10F);
        uint t110 = Gte.Read(27); ps.WriteU32(c.A2 + 8u, t110); PgxpCpu.Swc2(27, c.A2 + 8u, t110);
        // Loop setup: T2 counts from 0, T3 points at the GTE output, T1 walks the twelve 8-byte
        // entries at SP+136, and T0 walks a global table of 12 entries of three signed bytes, 36
        // bytes in all.
        c.T2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
        c.T3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(11, 6, c.T3);
        uint t113 = c.SP; c.T1 = c.SP + 136u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, 136, c.T1, t113);
        c.V1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint t114 = c.V1; c.T0 = c.V1 + 18132u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, 18132, c.T0, t114);
        c.A0 = ps.ReadU16(c.SP + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 120u, c.A0);
        c.A1 = ps.ReadU16(c.SP + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 124u, c.A1);
        c.A2 = ps.ReadU16(c.SP + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 128u, c.A2);
        c.V0 = ps.ReadU16(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 104u, c.V0);
        c.V1 = ps.ReadU16(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 108u, c.V1);
        // The transformed fixed vector is added to the negated movement. This makes SP+104..108
        // equal to the transformed fixed vector minus the transformed movement, an offset that is
        // applied to every particle.
        uint t115 = c.V0; uint t116 = c.A0; c.V0 = t115 + t116; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t115, t116);
        ps.WriteU16(c.SP + 104u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 104u, c.V0);
        c.V0 = ps.ReadU16(c.SP + 106u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 106u, c.V0);
        uint t117 = c.V1; uint t118 = c.A2; c.V1 = t117 + t118; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, t117, t118);
        ps.WriteU16(c.SP + 96u, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 96u, c.A0);
        ps.WriteU16(c.SP + 98u, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 98u, c.A1);
        ps.WriteU16(c.SP + 100u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 100u, c.A2);
        ps.WriteU16(c.SP + 108u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 108u, c.V1);
        uint t119 = c.V0; uint t11A = c.A1; c.V0 = t119 + t11A; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t119, t11A);
        ps.WriteU16(c.SP + 106u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 106u, c.V0);

        // Runs exactly 12 times, once for each three-byte entry.
        while (true)
        {
            // Lets the runtime service pending interrupts on each pass of this loop.
            Interrupts.Poll(c, m);
            uint t11B = c.T2; c.V0 = (int)(c.T2) < 12 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 10, 12, c.V0, t11B);
            if (c.V0 == 0u) break;
            // Each byte is sign-extended by shifting left 24 and then arithmetically right 24. For
            // example, the byte 0xF0 becomes -16 before it is stored as a halfword.
            c.V0 = ps.ReadU8(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t11C = c.V0; c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t11C);
            uint t11D = c.V0; c.V0 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t11D);
            ps.WriteU16(c.SP + 112u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 112u, c.V0);
            c.V0 = ps.ReadU8(c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t120 = c.V0; c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t120);
            uint t121 = c.V0; c.V0 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t121);
            ps.WriteU16(c.SP + 114u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 114u, c.V0);
            c.V0 = ps.ReadU8(c.T0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t124 = c.V0; c.V0 = c.V0 << 24; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t124);
            uint t125 = c.V0; c.V0 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t125);
            ps.WriteU16(c.SP + 116u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 116u, c.V0);
            uint t128 = ps.ReadU32(c.A3); Gte.Write(0, t128); PgxpCpu.Lwc2(0, c.A3, t128);
            uint t129 = ps.ReadU32(c.A3 + 4u); Gte.Write(1, t129); PgxpCpu.Lwc2(1, c.A3 + 4u, t129);
            // This transform runs with the same GTE setup as the two earlier ones, so each small
            // vector goes through the same matrix.
            Gte.MvmvaOp(12, false, 0, 0, 0);
            // T3 never advances, so every pass overwrites SP+120..131. The low halfwords are then
            // copied out to T1 before the next pass.
            uint t12A = Gte.Read(25); ps.WriteU32(c.T3, t12A); PgxpCpu.Swc2(25, c.T3, t12A);
            uint t12B = Gte.Read(26); ps.WriteU32(c.T3 + 4u, t12B); PgxpCpu.Swc2(26, c.T3 + 4u, t12B);
            uint t12C = Gte.Read(27); ps.WriteU32(c.T3 + 8u, t12C); PgxpCpu.Swc2(27, c.T3 + 8u, t12C);
            c.V0 = ps.ReadU16(c.SP + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 120u, c.V0);
            ps.WriteU16(c.T1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1, c.V0);
            c.V0 = ps.ReadU16(c.SP + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 124u, c.V0);
            // T0 moves 3 bytes to the next source entry, and T1 moves 8 bytes to the next
            // destination entry, which leaves a spare halfword at +6 in each.
            uint t12D = c.T0; c.T0 = c.T0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 3, c.T0, t12D);
            ps.WriteU16(c.T1 + 2u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + 2u, c.V0);
            c.V0 = ps.ReadU16(c.SP + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 128u, c.V0);
            uint t12E = c.T2; c.T2 = c.T2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, t12E);
            ps.WriteU16(c.T1 + 4u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T1 + 4u, c.V0);
            uint t12F = c.T1; c.T1 = c.T1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 8, c.T1, t12F);
        }

        // S2 points at each particle's X and Y halfwords, S1 at its Z halfword at +4, and S0 is
        // the particle index.
        c.S2 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
        c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        uint t135 = c.S2; c.S1 = c.S2 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, 4, c.S1, t135);
        while (true)
        {
            Interrupts.Poll(c, m);
            // The count is compared as a signed value, so a count of zero or a negative count
            // skips the loop and leaves the particles untouched.
            uint t136 = c.S0; uint t137 = c.S4; c.V0 = (int)(t136) < (int)(t137) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, t136, t137);
            // V0 is loaded with the upper half of the constant on both paths, so this is the value
            // left in V0 when the function returns.
            if (c.V0 == 0u) { c.V0 = 0x2aaa0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); break; }
            c.V0 = 0x2aaa0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S0 % 12 is computed without a divide instruction. HI of S0 * 0x2AAAAAAB, shifted
            // right 1 and corrected by the sign, gives S0 / 12. For S0 = 25, HI is 4, so the
            // quotient is 2, and 25 - 24 leaves remainder 1, which selects the entry at SP+136 +
            // 8.
            uint t138 = c.V0; c.V0 = c.V0 | 43691u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, t138);
            uint t139 = c.S0; uint t13A = c.V0; long result = ((long)(int)t139) * ((long)(int)t13A); c.LO = (uint)result; c.HI = (uint)(result >> 32);; if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, t139, t13A, true);
            uint t13C = c.SP; c.A0 = c.SP + 112u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 112, c.A0, t13C);
            uint t13D = c.S0; c.V0 = (uint)((int)c.S0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 31, c.V0, t13D);
            uint t13E = c.SP; c.A2 = c.SP + 136u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 136, c.A2, t13E);
            c.A1 = ps.ReadU16(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 104u, c.A1);
            c.T4 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
            uint t141 = c.T4; c.V1 = (uint)((int)c.T4 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 12, 1, c.V1, t141);
            uint t142 = c.V1; uint t143 = c.V0; c.V1 = t142 - t143; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t142, t143);
            uint t144 = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t144);
            uint t145 = c.V0; uint t146 = c.V1; c.V0 = t145 + t146; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t145, t146);
            uint t147 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t147);
            uint t148 = c.S0; uint t149 = c.V0; c.V0 = t148 - t149; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, t148, t149);
            // The remainder is scaled by 8 to match the 8-byte stride of the transformed table.
            uint t14A = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t14A);
            uint t14B = c.A2; uint t14C = c.V0; c.A2 = t14B + t14C; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t14B, t14C);
            // New X = particle X + shared X offset + X of the selected table entry, truncated to
            // 16 bits when it is stored at SP+112.
            c.V1 = ps.ReadU16(c.S2); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2, c.V1);
            c.V0 = ps.ReadU16(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
            uint t14D = c.V1; uint t14E = c.A1; c.V1 = t14D + t14E; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t14D, t14E);
            uint t14F = c.V0; uint t150 = c.V1; c.V0 = t14F + t150; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t14F, t150);
            ps.WriteU16(c.SP + 112u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 112u, c.V0);
            // S1 - 2 is the particle's Y halfword at +2, because S1 always runs 4 bytes ahead of
            // S2.
            c.V1 = ps.ReadU16(c.S1 - 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 2u, c.V1);
            c.A1 = ps.ReadU16(c.SP + 106u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 106u, c.A1);
            c.V0 = ps.ReadU16(c.A2 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2u, c.V0);
            uint t151 = c.V1; uint t152 = c.A1; c.V1 = t151 + t152; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t151, t152);
            uint t153 = c.V0; uint t154 = c.V1; c.V0 = t153 + t154; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t153, t154);
            ps.WriteU16(c.SP + 114u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 114u, c.V0);
            c.V1 = ps.ReadU16(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
            c.A1 = ps.ReadU16(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 108u, c.A1);
            c.V0 = ps.ReadU16(c.A2 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
            uint t155 = c.V1; uint t156 = c.A1; c.V1 = t155 + t156; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t155, t156);
            uint t157 = c.V0; uint t158 = c.V1; c.V0 = t157 + t158; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t157, t158);
            ps.WriteU16(c.SP + 116u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 116u, c.V0);
            c.RA = 0x800e3f70u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The candidate position at SP+112..116 is passed in A0. The returned V0 is inspected
            // below, and the candidate may have been changed by the call because it is read back
            // afterward.
            Weather_CheckAndResetParticles__FP7SVECTOR(c, m);
            c.V1 = ps.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 112u, c.V1);
            // Shifting left by 16 keeps only the low 16 bits of the return value, so only those
            // bits decide whether the flag is cleared.
            uint t159 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t159);
            // X and Y are written back as one word from SP+112..115, and Z is written separately
            // at +4. The particle's halfword at +6 is never written.
            ps.WriteU32(c.S2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
            c.V1 = ps.ReadU16(c.SP + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116u, c.V1);
            uint t15A = c.S2; c.S2 = c.S2 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, t15A);
            ps.WriteU16(c.S1, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1, c.V1);
            // When the low 16 bits of the return value are nonzero, the byte at A3's array + index
            // is set to zero. Both branches advance S1 by the same 8 bytes.
            if (c.V0 == 0u) { uint t15C = c.S1; c.S1 = c.S1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, t15C); }
            else { uint t15D = c.S1; c.S1 = c.S1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, t15D); uint t15E = c.S6; uint t15F = c.S0; c.V0 = t15E + t15F; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, t15E, t15F); ps.WriteU8(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u); }
            uint t160 = c.S0; c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t160);
        }
        // All saved registers are restored from the frame before SP is released. The restored S2
        // and S0 discard the loop pointers that those registers held.
        c.RA = ps.ReadU32(c.SP + 260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 260u, c.RA);
        c.S6 = ps.ReadU32(c.SP + 256u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 256u, c.S6);
        c.S5 = ps.ReadU32(c.SP + 252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 252u, c.S5);
        c.S4 = ps.ReadU32(c.SP + 248u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
        c.S3 = ps.ReadU32(c.SP + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 244u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 240u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 236u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 236u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 232u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 232u, c.S0);
        uint tEF6 = c.SP; c.SP = c.SP + 264u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 264, c.SP, tEF6);
    }
}
