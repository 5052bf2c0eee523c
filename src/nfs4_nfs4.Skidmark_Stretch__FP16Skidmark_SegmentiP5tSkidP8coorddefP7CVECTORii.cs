/*
 * Two routines fill skid-segment-style records through the emulated CPU context. Each one works
 * out the address of a 688-byte entry in a table, calls
 * CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i with that entry, then writes fields into the
 * record passed in A0. Skidmark_EndStretch also fills a second record passed in A2 and links it
 * back to the first. Each public entry first checks a hook slot, and a registered hook runs in
 * place of the _Orig body. Registers live in CpuContext and stack frames live in emulated memory,
 * so the saved registers must be restored in order and SP must return to its entry value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for hook slot 1603; it chooses between a registered hook and the recompiled
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1603)]
        public static void Skidmark_Stretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1603];
            // A non-null hook fully replaces the body, so it must do any work the _Orig method
            // would have done.
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Skidmark_Stretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii_Orig(c, m);
        }

        /// <summary>
        /// Recompiled body that receives the record in A0, the table index in A1, two pointers in
        /// A2/A3 that it passes on unchanged, and three more arguments on the stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Skidmark_Stretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tmp;
            uint sp;
            // Opens a 40-byte frame: S0–S2 and RA are saved at +24..+36, and +16 is the outgoing
            // fifth-argument slot for the callee.
            sp = c.SP; c.SP -= 0x28; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp);
            // The caller's SP is SP+40, so +56, +60 and +64 are the caller's +16/+20/+24 slots,
            // which hold the fifth, sixth and seventh arguments.
            c.V0 = mem.ReadU32((uint)(c.SP + 60)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 60), c.V0);
            // S registers keep their values across the call, so the fifth argument, the record
            // pointer and the seventh argument go there after the old contents are saved.
            mem.WriteU32((uint)(c.SP + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1);
            c.S1 = mem.ReadU32((uint)(c.SP + 56)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 56), c.S1);
            mem.WriteU32((uint)(c.SP + 24), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 32), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 32), c.S2);
            c.S2 = mem.ReadU32((uint)(c.SP + 64)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 64), c.S2);
            mem.WriteU32((uint)(c.SP + 36), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 36), c.RA);
            // The sixth argument is forwarded as the callee's fifth argument.
            mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
            // This shift/add/subtract chain multiplies the index by 688. For index 2: 4, 6, 24,
            // 22, 88, 86, then <<4 gives 1376.
            c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, c.A1);
            tmp = c.V0; c.V0 += c.A1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, tmp, c.A1);
            tmp = c.V0; c.V0 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
            tmp = c.V0; c.V0 -= c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, tmp, c.A1);
            tmp = c.V0; c.V0 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
            tmp = c.V0; c.V0 -= c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, tmp, c.A1);
            // The table base is loaded from the GP-relative global, and A1 becomes base +
            // 688*index.
            c.A1 = mem.ReadU32((uint)(c.GP + 5484)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.GP + 5484), c.A1);
            tmp = c.V0; c.V0 <<= 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp);
            tmp = c.A1; c.A1 += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp, c.V0);
            // RA is given the fixed return address so that the callee sees the same link value the
            // hardware call would leave.
            c.RA = 0x800DFF64u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i(c, m);
            // The ReadWordLeft/ReadWordRight pair gathers four bytes from the fifth-argument
            // address without needing 4-byte alignment. PGXP tracking for V1 is dropped because
            // the value is assembled from partial loads.
            c.V1 = mem.ReadWordLeft(c.V1, (uint)(c.S1 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V1 = mem.ReadWordRight(c.V1, (uint)(c.S1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The matching unaligned store pair writes those four bytes to record bytes +16..+19.
            mem.WriteWordLeft((uint)(c.S0 + 19), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 19), c.V1);
            mem.WriteWordRight((uint)(c.S0 + 16), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 16), c.V1);
            // The seventh argument is stored as a whole word at record +20, which must be 4-byte
            // aligned.
            mem.WriteU32((uint)(c.S0 + 20), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S0 + 20), c.S2);
            // Saved registers are reloaded from the same slots before the frame is released, so
            // the caller's S0–S2 and RA are unchanged.
            c.RA = mem.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA);
            c.S2 = mem.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            sp = c.SP; c.SP += 0x28; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x28, c.SP, sp);
        }

        /// <summary>
        /// Entry point for hook slot 1604; it works the same way as the slot 1603 wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1604)]
        public static void Skidmark_EndStretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1604];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Skidmark_EndStretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii_Orig(c, m);
        }

        /// <summary>
        /// Recompiled body that does the same work as Skidmark_Stretch on the A0 record and then
        /// also fills the record at A2 from the A3 pointer and the stack arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Skidmark_EndStretch__FP16Skidmark_SegmentiP5tSkidP8coorddefP7CVECTORii_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint tmp;
            uint sp;
            // Opens a 56-byte frame. With the caller's SP at SP+56, the stack arguments are at +72
            // (fifth), +76 (sixth) and +80 (seventh).
            sp = c.SP; c.SP -= 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, sp);
            mem.WriteU32((uint)(c.SP + 32), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 32), c.S2);
            // All four argument registers are copied into S registers, because A registers are not
            // preserved across the call and every one of them is used afterward.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32((uint)(c.SP + 28), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32((uint)(c.SP + 24), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            mem.WriteU32((uint)(c.SP + 44), c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 44), c.S5);
            c.S5 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            // The index is multiplied by 688 the same way, using S1 as the source so that the
            // original index stays available for the later store at +24.
            c.A1 = c.S1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 1, c.A1, c.S1);
            tmp = c.A1; c.A1 += c.S1; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, tmp, c.S1);
            tmp = c.A1; c.A1 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, tmp);
            tmp = c.A1; c.A1 -= c.S1; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 17, c.A1, tmp, c.S1);
            tmp = c.A1; c.A1 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, tmp);
            tmp = c.A1; c.A1 -= c.S1; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 17, c.A1, tmp, c.S1);
            // The sixth argument goes into the callee's fifth-argument slot at SP+16.
            c.V0 = mem.ReadU32((uint)(c.SP + 76)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 76), c.V0);
            tmp = c.A1; c.A1 <<= 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, tmp);
            mem.WriteU32((uint)(c.SP + 36), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 36), c.S3);
            c.S3 = mem.ReadU32((uint)(c.SP + 72)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 72), c.S3);
            mem.WriteU32((uint)(c.SP + 40), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 40), c.S4);
            c.S4 = mem.ReadU32((uint)(c.SP + 80)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 80), c.S4);
            mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
            c.V0 = mem.ReadU32((uint)(c.GP + 5484)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 5484), c.V0);
            mem.WriteU32((uint)(c.SP + 48), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 48), c.RA);
            // A1 becomes table base + 688*index, while A0, A2 and A3 still hold the caller's
            // values for the callee.
            tmp = c.A1; c.A1 += c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, c.V0, tmp);
            c.RA = 0x800DFFFCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcOneSegment__FP16Skidmark_SegmentP8coorddefN21i(c, m);
            // The fifth-argument bytes and the seventh argument go into the A0 record at +16..+19
            // and +20, the same as in Skidmark_Stretch.
            c.V1 = mem.ReadWordLeft(c.V1, (uint)(c.S3 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V1 = mem.ReadWordRight(c.V1, (uint)(c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            mem.WriteWordLeft((uint)(c.S2 + 19), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S2 + 19), c.V1);
            mem.WriteWordRight((uint)(c.S2 + 16), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S2 + 16), c.V1);
            mem.WriteU32((uint)(c.S2 + 20), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S2 + 20), c.S4);
            // The same four bytes are read again and placed at +12..+15 of the A2 record, and the
            // seventh argument follows at +16.
            c.V1 = mem.ReadWordLeft(c.V1, (uint)(c.S3 + 3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V1 = mem.ReadWordRight(c.V1, (uint)(c.S3)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            mem.WriteWordLeft((uint)(c.S0 + 15), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 15), c.V1);
            mem.WriteWordRight((uint)(c.S0 + 12), c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 12), c.V1);
            mem.WriteU32((uint)(c.S0 + 16), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.S0 + 16), c.S4);
            // Three aligned words from the A3 pointer are copied to A2 record +0..+8, so both
            // addresses need 4-byte alignment, unlike the unaligned pair above.
            c.V1 = mem.ReadU32(c.S5); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5, c.V1);
            c.T0 = mem.ReadU32((uint)(c.S5 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.S5 + 4), c.T0);
            c.T1 = mem.ReadU32((uint)(c.S5 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.S5 + 8), c.T1);
            mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
            mem.WriteU32((uint)(c.S0 + 4), c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.S0 + 4), c.T0);
            mem.WriteU32((uint)(c.S0 + 8), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.S0 + 8), c.T1);
            // The A2 record stores the A0 record pointer at +20 and the raw index at +24, which
            // links it back to the segment it was built from.
            mem.WriteU32((uint)(c.S0 + 20), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.S0 + 20), c.S2);
            mem.WriteU32((uint)(c.S0 + 24), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.S0 + 24), c.S1);
            // All six saved registers are restored before SP goes back up by 56.
            c.RA = mem.ReadU32((uint)(c.SP + 48)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 48), c.RA);
            c.S5 = mem.ReadU32((uint)(c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 44), c.S5);
            c.S4 = mem.ReadU32((uint)(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 40), c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 36), c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            sp = c.SP; c.SP += 0x38; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x38, c.SP, sp);
        }

        /// <summary>
        /// Entry point for hook slot 1605; it dispatches to a registered hook or to the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1605)]
        public static void Skidmark_OnyxBuildFacets__FP13DRender_tView(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 1605 takes over completely, and the _Orig body runs only
            // when the slot is empty.
            var hook = __HookSlots[1605];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Skidmark_OnyxBuildFacets__FP13DRender_tView_Orig(c, m);
        }
    }
}
