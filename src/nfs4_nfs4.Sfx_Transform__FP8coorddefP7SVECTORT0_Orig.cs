using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Function name: Sfx_Transform__FP8coorddefP7SVECTORT0_Orig
        // start: 8005B7C0
        // end: 8005BB3C (EXCLUSIVE)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sfx_Transform__FP8coorddefP7SVECTORT0_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Saves s0-s2 and ra in an 88-byte frame. It turns the offset of a1's coordinates from
            // a0's into a short vector at a2 through the GTE, then leaves the GTE rotation as
            // identity with zero translation.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint oldSp = c.SP;
            // The frame size must match the 88 added back before the return, or the caller's stack
            // pointer is wrong on exit.
            c.SP -= 88u;
            // Each PGXP call mirrors the instruction before it, so the precision tracker's
            // register and memory view stays in step with the real values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, oldSp);
            // 8005B7C0: L8005B7C0:	sw s1, 0x4c(sp)
            b.WriteU32((c.SP + 76u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76u, c.S1);

            // 8005B7C4: L8005B7C4:	move s1, a0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

            // 8005B7C8: L8005B7C8:	sw s2, 0x50(sp)
            b.WriteU32((c.SP + 80u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80u, c.S2);

            // 8005B7CC: L8005B7CC:	move s2, a1
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);

            // 8005B7D0: L8005B7D0:	sw s0, 0x48(sp)
            b.WriteU32((c.SP + 72u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72u, c.S0);

            // 8005B7D4: L8005B7D4:	move s0, a2
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);

            // 8005B7D8: L8005B7D8:	lui a0, 0x800c
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

            // 8005B7DC: L8005B7DC:	addiu a0, a0, 0x104
            uint oldA0 = c.A0;
            c.A0 += 260u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 260, c.A0, oldA0);

            // 8005B7E0: L8005B7E0:	sw ra, 0x54(sp)
            b.WriteU32((c.SP + 84u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);

            // 8005B7E4: L8005B7E4:	move a1, zero
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

            // 8005B7E8: L8005B7E8:	jal 0x8005a5b4
            c.RA = 0x800DDC8Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call must come before the MVMVA below, because that MVMVA uses whatever GTE
            // matrix state the call leaves.
            TrsProj_SetPsxMatrix__FP10matrixtdefP8coorddef(c, m);
            // 8005B7F0: L8005B7F0:	lw v0, 0x0(s1)
            c.V0 = b.ReadU32((c.S1 + 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);

            // 8005B7F4: L8005B7F4:	lw v1, 0x0(s0)
            c.V1 = b.ReadU32((c.S0 + 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);

            // 8005B7F8: L8005B7F8:	nop 
            // 8005B7FC: L8005B7FC:	nop 
            // 8005B800: L8005B800:	subu v0, v0, v1
            uint oldV0 = c.V0;
            uint oldV1 = c.V1;
            // The subtraction is on unsigned 32-bit words, so it wraps. Reinterpreting the result
            // as signed gives the true difference whenever that difference fits in an int.
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldV0, oldV1);

            // 8005B804: L8005B804:	sra v0, v0, 10
            oldV0 = c.V0;
            // An arithmetic shift by 10 divides by 1024 and rounds toward negative infinity. For
            // example, 5120 gives 5, 1023 gives 0 and -1 gives -1.
            c.V0 = (uint)((int)c.V0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, oldV0);

            // 8005B808: L8005B808:	sh v0, 0x10(sp)
            b.WriteU16((c.SP + 16u), (ushort)(c.V0));
            // Only the low 16 bits are kept. A difference outside roughly ±2^25 therefore wraps in
            // the short vector at sp+16..21.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);

            // 8005B80C: L8005B80C:	lw v0, 0x4(s1)
            c.V0 = b.ReadU32((c.S1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);

            // 8005B810: L8005B810:	lw v1, 0x4(s0)
            c.V1 = b.ReadU32((c.S0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);

            // 8005B814: L8005B814:	nop 
            // 8005B818: L8005B818:	nop 
            // 8005B81C: L8005B81C:	subu v0, v0, v1
            oldV0 = c.V0;
            oldV1 = c.V1;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldV0, oldV1);

            // 8005B820: L8005B820:	sra v0, v0, 10
            oldV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, oldV0);

            // 8005B824: L8005B824:	sh v0, 0x12(sp)
            b.WriteU16((c.SP + 18u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);

            // 8005B828: L8005B828:	lw v0, 0x8(s1)
            c.V0 = b.ReadU32((c.S1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8u, c.V0);

            // 8005B82C: L8005B82C:	lw v1, 0x8(s0)
            c.V1 = b.ReadU32((c.S0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);

            // 8005B830: L8005B830:	nop 
            // 8005B834: L8005B834:	nop 
            // 8005B838: L8005B838:	subu v0, v0, v1
            oldV0 = c.V0;
            oldV1 = c.V1;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldV0, oldV1);

            // 8005B83C: L8005B83C:	sra v0, v0, 10
            oldV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, oldV0);

            // 8005B840: L8005B840:	sh v0, 0x14(sp)
            b.WriteU16((c.SP + 20u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);

            // 8005B844: L8005B844:	addiu v0, sp, 0x10
            oldSp = c.SP;
            c.V0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, oldSp);

            // 8005B848: L8005B848:	nop 
            // 8005B84C: L8005B84C:	nop 
            // 8005B850: L8005B850:	nop 
            var t_next = b.ReadU32((c.V0 + 0u));
            // The shorts at sp+16 and sp+18 are packed into one word for GTE data register 0. The
            // z short at sp+20 goes to register 1 in the next load.
            RecompOne.Runtime.Gte.Write(0, t_next);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.V0 + 0u, t_next);

            // 8005B854: L8005B854:	lwc2 $1, 0x4(v0)
            var t_next2 = b.ReadU32((c.V0 + 4u));
            RecompOne.Runtime.Gte.Write(1, t_next2);
            RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.V0 + 4u, t_next2);

            // 8005B858: L8005B858:	nop 
            // 8005B85C: L8005B85C:	cop2 0x4b0012
            RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 0, 0);

            // 8005B860: L8005B860:	addiu v0, sp, 0x18
            oldSp = c.SP;
            c.V0 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, oldSp);

            // 8005B864: L8005B864:	nop 
            // 8005B868: L8005B868:	nop 
            // 8005B86C: L8005B86C:	swc2 $25, 0x0(v0)
            var t_mfc2 = RecompOne.Runtime.Gte.Read(25);
            // The three 32-bit results go to sp+24, sp+28 and sp+32. Only their low halfwords
            // reach the output below.
            b.WriteU32((c.V0 + 0u), t_mfc2);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(25, c.V0 + 0u, t_mfc2);

            // 8005B870: L8005B870:	swc2 $26, 0x4(v0)
            var t_mfc2_2 = RecompOne.Runtime.Gte.Read(26);
            b.WriteU32((c.V0 + 4u), t_mfc2_2);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(26, c.V0 + 4u, t_mfc2_2);

            // 8005B874: L8005B874:	swc2 $27, 0x8(v0)
            var t_mfc2_3 = RecompOne.Runtime.Gte.Read(27);
            b.WriteU32((c.V0 + 8u), t_mfc2_3);
            RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(27, c.V0 + 8u, t_mfc2_3);

            // 8005B878: L8005B878:	lh v0, 0x18(sp)
            c.V0 = b.ReadU16((c.SP + 24u));
            // The low halfword of each result is copied to the three shorts at s2+0, s2+2 and
            // s2+4. A result that does not fit in 16 bits wraps.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 24u, c.V0);

            // 8005B87C: L8005B87C:	sh v0, 0x0(s2)
            b.WriteU16((c.S2 + 0u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0u, c.V0);

            // 8005B880: L8005B880:	lh v0, 0x1c(sp)
            c.V0 = b.ReadU16((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 28u, c.V0);

            // 8005B884: L8005B884:	sh v0, 0x2(s2)
            b.WriteU16((c.S2 + 2u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 2u, c.V0);

            // 8005B888: L8005B888:	lh v0, 0x20(sp)
            c.V0 = b.ReadU16((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);

            // 8005B88C: L8005B88C:	sh v0, 0x4(s2)
            b.WriteU16((c.S2 + 4u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 4u, c.V0);

            // 8005B890: L8005B890:	li v0, 0x1000
            c.V0 = 4096u;
            // 4096 is 1.0 in the GTE's 4.12 fixed-point format. It is stored on the diagonal of
            // the 3x3 short matrix at sp+40.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // 8005B894: L8005B894:	sh v0, 0x28(sp)
            b.WriteU16((c.SP + 40u), (ushort)(c.V0));
            // The matrix is row-major shorts at sp+40..57. Offsets 40, 48 and 56 are its diagonal,
            // and the writes below zero the six off-diagonal entries.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);

            // 8005B898: L8005B898:	sh v0, 0x30(sp)
            b.WriteU16((c.SP + 48u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);

            // 8005B89C: L8005B89C:	sh v0, 0x38(sp)
            b.WriteU16((c.SP + 56u), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);

            // 8005B8A0: L8005B8A0:	addiu v0, sp, 0x28
            oldSp = c.SP;
            c.V0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, oldSp);

            // 8005B8A4: L8005B8A4:	sh zero, 0x2e(sp)
            b.WriteU16((c.SP + 46u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 46u, 0u);

            // 8005B8A8: L8005B8A8:	sh zero, 0x34(sp)
            b.WriteU16((c.SP + 52u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 52u, 0u);

            // 8005B8AC: L8005B8AC:	sh zero, 0x2a(sp)
            b.WriteU16((c.SP + 42u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);

            // 8005B8B0: L8005B8B0:	sh zero, 0x36(sp)
            b.WriteU16((c.SP + 54u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 54u, 0u);

            // 8005B8B4: L8005B8B4:	sh zero, 0x2c(sp)
            b.WriteU16((c.SP + 44u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 44u, 0u);

            // 8005B8B8: L8005B8B8:	sh zero, 0x32(sp)
            b.WriteU16((c.SP + 50u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 50u, 0u);

            // 8005B8BC: L8005B8BC:	sw zero, 0x3c(sp)
            b.WriteU32((c.SP + 60u), 0u);
            // The three words at sp+60..71 are the matrix's translation, and they are all zero.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 60u, 0u);

            // 8005B8C0: L8005B8C0:	sw zero, 0x40(sp)
            b.WriteU32((c.SP + 64u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 64u, 0u);

            // 8005B8C4: L8005B8C4:	sw zero, 0x44(sp)
            b.WriteU32((c.SP + 68u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 68u, 0u);

            // 8005B8C8: L8005B8C8:	lw t4, 0x0(v0)
            c.T4 = b.ReadU32((c.V0 + 0u));
            // The identity matrix is loaded only after the transformed vector has been read out.
            // Loading it earlier would change the rotation the MVMVA used.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);

            // 8005B8CC: L8005B8CC:	lw t5, 0x4(v0)
            c.T5 = b.ReadU32((c.V0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 4u, c.T5);

            // 8005B8D0: L8005B8D0:	nop 
            // 8005B8D4: L8005B8D4:	ctc2 t4, $0
            RecompOne.Runtime.Gte.WriteControl(0, c.T4);

            // 8005B8D8: L8005B8D8:	ctc2 t5, $1
            RecompOne.Runtime.Gte.WriteControl(1, c.T5);

            // 8005B8DC: L8005B8DC:	lw t4, 0x8(v0)
            c.T4 = b.ReadU32((c.V0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8u, c.T4);

            // 8005B8E0: L8005B8E0:	lw t5, 0xc(v0)
            c.T5 = b.ReadU32((c.V0 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12u, c.T5);

            // 8005B8E4: L8005B8E4:	lw t6, 0x10(v0)
            c.T6 = b.ReadU32((c.V0 + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 16u, c.T6);

            // 8005B8E8: L8005B8E8:	nop 
            // 8005B8EC: L8005B8EC:	ctc2 t4, $2
            RecompOne.Runtime.Gte.WriteControl(2, c.T4);

            // 8005B8F0: L8005B8F0:	ctc2 t5, $3
            RecompOne.Runtime.Gte.WriteControl(3, c.T5);

            // 8005B8F4: L8005B8F4:	ctc2 t6, $4
            RecompOne.Runtime.Gte.WriteControl(4, c.T6);

            // 8005B8F8: L8005B8F8:	lw t4, 0x14(v0)
            c.T4 = b.ReadU32((c.V0 + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20u, c.T4);

            // 8005B8FC: L8005B8FC:	lw t5, 0x18(v0)
            c.T5 = b.ReadU32((c.V0 + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24u, c.T5);

            // 8005B900: L8005B900:	nop 
            // 8005B904: L8005B904:	ctc2 t4, $5
            RecompOne.Runtime.Gte.WriteControl(5, c.T4);

            // 8005B908: L8005B908:	lw t6, 0x1c(v0)
            c.T6 = b.ReadU32((c.V0 + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28u, c.T6);

            // 8005B90C: L8005B90C:	nop 
            // 8005B910: L8005B910:	ctc2 t5, $6
            RecompOne.Runtime.Gte.WriteControl(6, c.T5);

            // 8005B914: L8005B914:	ctc2 t6, $7
            RecompOne.Runtime.Gte.WriteControl(7, c.T6);

            // 8005B918: L8005B918:	lw ra, 0x54(sp)
            c.RA = b.ReadU32((c.SP + 84u));
            // The saved registers are restored from the same slots the prologue used. The saved
            // s0-s2 overwrite the argument copies, so callers get their own values back.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);

            // 8005B91C: L8005B91C:	lw s2, 0x50(sp)
            c.S2 = b.ReadU32((c.SP + 80u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80u, c.S2);

            // 8005B920: L8005B920:	lw s1, 0x4c(sp)
            c.S1 = b.ReadU32((c.SP + 76u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);

            // 8005B924: L8005B924:	lw s0, 0x48(sp)
            c.S0 = b.ReadU32((c.SP + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);

            // 8005B928: L8005B928:	nop 
            oldSp = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, oldSp);
            return;
        }

        // Function name: Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap
        // start: 8005BB3C
        // end: 8005BE40 (EXCLUSIVE)

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1592)]
        public static void Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot index must match the HookSlot attribute value.
            var hook = __HookSlots[1592];
            // An installed hook runs in place of the original builder, which is then skipped
            // entirely. The hook gets the same CPU context and memory.
            if (hook != null) { hook(c, m); return; }
            // With no hook in the slot, the original builder runs unchanged.
            Sfx_BuildSmokeFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMap_Orig(c, m);
        }
    }
}
