/*
 * Computes the two edge points of one skidmark segment. The step from the third pointer argument
 * to the fourth is passed to intatan, and two width terms are derived from its result through
 * func_800F2618, intsin and fixedmult, then halved. The halved terms are added to and subtracted
 * from the current point's x and z, taken relative to the second pointer's point, shifted right by
 * 6 and stored as six 16-bit values into the segment. Arguments come in A0–A3 plus a fifth on the
 * stack, callee-saved registers live in a 40-byte frame, and every step is mirrored to PgxpCpu
 * when tracking is on. A hook-slot dispatcher for Skidmark_CheckChunk sits alongside.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// The original CalcOneSegment(Skidmark_Segment*, coorddef*, coorddef*, coorddef*, int) recompiled as-is, for chain-calling from clean hooks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static unsafe void CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i_Orig(CpuContext c, IMemory m) {
        // The concrete PSMemory handles the direct reads and writes here, while the unchanged
        // IMemory is what each nested call receives.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 40-byte frame with saved registers at offsets 16 to 36, so the caller's
        // fifth-argument slot (caller SP + 16) is read later at SP + 56.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        }
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }
        // Each callee-saved register is spilled before it is overwritten. S4 keeps the segment
        // pointer because A0 is reused as an argument register for every call.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 4, c.S4);
        }
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        // S3 keeps the second pointer, whose x, y and z are subtracted from every stored
        // coordinate.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 5, c.S3);
        }
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // S0 keeps the fourth pointer, the current point, which is reread after the calls. The
        // third pointer (A2) is only needed before the first call, so it is not preserved.
        c.S0 = c.A3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 7, c.S0);
        }
        // RA must be saved because each nested call below overwrites it.
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // Loads x (word at offset 0) and z (word at offset 8) of both the current and the previous
        // point.
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        c.A0 = mem.ReadU32(c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.A2, c.A0);
        }
        c.V0 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
        }
        c.A1 = mem.ReadU32(c.A2 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.A2 + 8u, c.A1);
        }
        // The fifth int argument stays in S2 and is the first factor of both fixedmult calls.
        c.S2 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        }
        uint dxLhs = c.V1;
        uint dxRhs = c.A0;
        // A0 = current.x − previous.x and A1 = current.z − previous.z become intatan's two
        // arguments. The uint subtraction wraps like the 32-bit machine subtract.
        c.A0 = dxLhs - dxRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(4, 3, 4, c.A0, dxLhs, dxRhs);
        }
        uint dzLhs = c.V0;
        uint dzRhs = c.A1;
        c.A1 = dzLhs - dzRhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 2, 5, c.A1, dzLhs, dzRhs);
        }
        // Sets RA to the return address a jal at this point would leave, so callees see the same
        // link value.
        c.RA = 2148398360u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.intatan(c, m);
        // intatan's result is held in S1 because it is needed again as intsin's argument.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 2, c.S1);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2148398372u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.func_800F2618(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 18, c.A0);
        }
        uint negZero = 0u;
        uint negSrc = c.V0;
        // The value passed to fixedmult is the negation of func_800F2618's result, so the call
        // computes fixedmult(S2, −r).
        c.A1 = negZero - negSrc;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(5, 0, 2, c.A1, negZero, negSrc);
        }
        c.RA = 2148398384u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.fixedmult(c, m);
        // A0 must take intatan's result from S1 here, before S1 is overwritten with the halved
        // product on the next line.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        uint halfXSrc = c.V0;
        // The arithmetic shift halves toward negative infinity. For example, 7 becomes 3 and −7
        // becomes −4, giving the x offset used for both edges.
        c.S1 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(17, 2, 1, c.S1, halfXSrc);
        }
        c.RA = 2148398396u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.intsin(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 2, c.A1);
        }
        c.RA = 2148398408u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // fixedmult(S2, intsin result) leaves the z term in V0, which nothing else touches until
        // the end.
        nfs4_nfs4.fixedmult(c, m);
        // Current x and the second pointer's x are reloaded because the calls may have changed V1
        // and A0.
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3, c.A0);
        }
        uint firstXBase = c.V1;
        uint firstXOffset = c.S1;
        c.V1 = firstXBase + firstXOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 17, c.V1, firstXBase, firstXOffset);
        }
        uint firstXAbs = c.V1;
        uint firstXOrigin = c.A0;
        c.V1 = firstXAbs - firstXOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, firstXAbs, firstXOrigin);
        }
        uint firstXShiftSrc = c.V1;
        // The shift by 6 divides by 64 rounding down, so 130 becomes 2 and −130 becomes −3. Only
        // the low 16 bits are stored, so −3 is written as 0xFFFD.
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, firstXShiftSrc);
        }
        // The first edge point goes to halfwords at offsets 0, 2 and 4 of the segment.
        mem.WriteU16(c.S4, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
        }
        uint halfZSrc = c.V0;
        // The z term is halved here, between the y loads, and this V0 value is reused for both z
        // writes.
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 1, c.V0, halfZSrc);
        }
        // Y gets no offset: both edges use the current point's y relative to the second pointer's
        // y.
        uint firstYAbs = c.V1;
        uint firstYOrigin = c.A0;
        c.V1 = firstYAbs - firstYOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, firstYAbs, firstYOrigin);
        }
        uint firstYShiftSrc = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, firstYShiftSrc);
        }
        mem.WriteU16(c.S4 + 2u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4 + 2u, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3 + 8u, c.A0);
        }
        uint firstZBase = c.V1;
        uint firstZOffset = c.V0;
        c.V1 = firstZBase + firstZOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, firstZBase, firstZOffset);
        }
        uint firstZAbs = c.V1;
        uint firstZOrigin = c.A0;
        c.V1 = firstZAbs - firstZOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, firstZAbs, firstZOrigin);
        }
        uint firstZShiftSrc = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, firstZShiftSrc);
        }
        mem.WriteU16(c.S4 + 4u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4 + 4u, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3, c.A0);
        }
        // The second edge point mirrors the first with the halved offsets subtracted, and its
        // halfwords go to offsets 8, 10 and 12. Offset 6 is not written by this routine.
        uint secondXBase = c.V1;
        uint secondXOffset = c.S1;
        c.V1 = secondXBase - secondXOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 17, c.V1, secondXBase, secondXOffset);
        }
        uint secondXAbs = c.V1;
        uint secondXOrigin = c.A0;
        c.V1 = secondXAbs - secondXOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, secondXAbs, secondXOrigin);
        }
        uint secondXShiftSrc = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, secondXShiftSrc);
        }
        mem.WriteU16(c.S4 + 8u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4 + 8u, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3 + 4u, c.A0);
        }
        uint secondYAbs = c.V1;
        uint secondYOrigin = c.A0;
        c.V1 = secondYAbs - secondYOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, secondYAbs, secondYOrigin);
        }
        uint secondYShiftSrc = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, secondYShiftSrc);
        }
        mem.WriteU16(c.S4 + 10u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4 + 10u, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
        }
        c.A0 = mem.ReadU32(c.S3 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S3 + 8u, c.A0);
        }
        uint secondZBase = c.V1;
        uint secondZOffset = c.V0;
        // Uses the same halved z term as the first point, but subtracted.
        c.V1 = secondZBase - secondZOffset;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, secondZBase, secondZOffset);
        }
        uint secondZAbs = c.V1;
        uint secondZOrigin = c.A0;
        c.V1 = secondZAbs - secondZOrigin;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 4, c.V1, secondZAbs, secondZOrigin);
        }
        uint secondZShiftSrc = c.V1;
        c.V1 = (uint)((int)c.V1 >> 6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 3, 6, c.V1, secondZShiftSrc);
        }
        mem.WriteU16(c.S4 + 12u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.S4 + 12u, c.V1);
        }
        // The saved RA and S0–S4 are restored from the frame, so the caller sees its registers
        // unchanged.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint sp_ = c.SP;
        // Pops the frame, so SP again equals its value on entry.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, sp_);
        }
    }
    
    /// <summary>
    /// Hook slot. Calls the replacement (active mod, else the original).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1600)]
    public static unsafe void Skidmark_CheckChunk__FP8coorddefii(CpuContext c, IMemory m) {
        // Slot 1600 is read on every call. A non-null entry fully replaces the body, and nothing
        // else runs unless that replacement calls through itself.
        System.Action<CpuContext, IMemory> hook = __HookSlots[1600];
        if (hook != null) { hook(c, m); return; }
        // With no replacement installed, control falls to Skidmark_CheckChunk__FP8coorddefii_Orig
        // with the same context and memory.
        Skidmark_CheckChunk__FP8coorddefii_Orig(c, m);
    }
}
