/*
 * Runs one update step for a video stream record in emulated memory, using a MIPS-style register
 * context and stack frame. It checks the record's leading tag, a mode field and a timing threshold
 * before it touches the stream. Then it loops, getting stream chunks, advancing the record's
 * fixed-point counter through videoupdatetime and calling videodecode once the counter passes the
 * threshold. Every chunk is released before the loop either returns or goes on. The two hook
 * wrappers let a registered delegate replace the original body, and each tracked register or
 * memory operation is mirrored to the Pgxp tracker when tracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Takes the record pointer in A0 and two extra arguments in A1 and A2, and returns a
        /// result in V0. It returns 0 when a check fails or no chunk is available. It returns 1
        /// after videodecode returns nonzero or the stream ends, and A1 and A2 are passed on to
        /// videodecode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VIDEO_updateframexy__Fiii_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint v1;
            uint sp = c.SP;
            // Reserves a 64-byte frame; RA and S0 through S5 are saved at offsets 32 to 56 and
            // restored at the shared exit label, so every goto path must reach that label.
            c.SP = c.SP - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, sp);
            mem.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            mem.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            // Builds the tag constant in two steps, loading the upper half here and ORing the
            // lower half below; the old V1 is kept in v1 so the tracker sees the value before the
            // OR.
            c.V1 = 1464074240;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 56, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
            mem.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            mem.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            mem.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            v1 = c.V1;
            c.V1 |= 18774u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)18774, c.V1, v1);
            // A record whose first word differs from the tag skips all work and returns 0, but A2
            // is still copied into S5 on that path.
            if (c.V0 == c.V1) {
                c.S5 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
                c.V1 = mem.ReadU32(c.S0 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only a value of 3 at offset 28 lets processing go on; any other value returns 0.
                if (c.V1 != c.V0) {
                    c.V0 = 0u;
                    if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                    PgxpCpu.Move(2, 0, c.V0);
                    goto l_emit_c_000000;
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Reads a word from a fixed global address that feeds the threshold
                    // computation below.
                    c.V0 = mem.ReadU32(c.V0 - 4212);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36, c.A0);
                    uint _v0_194 = c.V0;
                    v1 = c.V0;
                    // Computes ten times the global word with shifts and an add: (G << 2) + G is
                    // 5G, and shifting that left by 1 gives 10G. For example, G = 7 gives 70.
                    c.V1 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _v0_194);
                    uint _v0_198 = c.V1;
                    uint _v0_201 = v1;
                    c.V1 = _v0_198 + _v0_201;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _v0_198, _v0_201);
                    uint _product_205 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _product_205);
                    c.V0 = mem.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
                    uint _product_215 = c.V1;
                    uint _addend_217 = c.A0;
                    // The threshold in S3 is 10G minus the word at offset 36; with G = 7 and
                    // offset 36 holding 20, S3 is 50. S3 is kept for the whole loop.
                    c.S3 = _product_215 - _addend_217;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 3, 4, c.S3, _product_215, _addend_217);
                    uint _lhs_221 = c.S3;
                    uint _rhs_222 = c.V0;
                    c.V0 = (uint)((int)_lhs_221 < (int)_rhs_222 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, _lhs_221, _rhs_222);
                    // The signed compare returns 0 at once if the counter at offset 40 already
                    // exceeds S3; for example, a counter of 60 against a threshold of 50 does no
                    // stream work.
                    if (c.V0 != 0) {
                        c.V0 = 0u;
                        if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                        PgxpCpu.Move(2, 0, c.V0);
                        goto l_emit_c_000000;
                    } else {
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        c.A0 = mem.ReadU32(c.S0 + 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                        c.RA = 2147816876u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The stream handle at offset 24 is passed in A0; a stream already at its
                        // end returns 0 before any chunk is taken.
                        nfs4_nfs4.STREAM_isendofstream(c, m);
                        if (c.V0 != 0) {
                            c.V0 = 0u;
                            if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                            PgxpCpu.Move(2, 0, c.V0);
                            goto l_emit_c_000000;
                        }
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        while (true) {
                            // Polls interrupts on each pass so emulated interrupt handlers keep
                            // running while the loop takes chunks.
                            Interrupts.Poll(c, m);
                            c.A0 = mem.ReadU32(c.S0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                            c.RA = 2147816896u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.STREAM_get(c, m);
                            c.S2 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                            // A null chunk from STREAM_get ends the call with 0, and nothing is
                            // released because no chunk was taken.
                            if (c.S2 == 0) {
                                c.V0 = 0u;
                                if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                                PgxpCpu.Move(2, 0, c.V0);
                                goto l_emit_c_000000;
                            }
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2147816916u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Advances the counter at offset 40 before the threshold test, so each
                            // chunk moves the counter forward once whether or not it is decoded.
                            videoupdatetime__FP11VIDEOSTRUCT(c, m);
                            c.V0 = mem.ReadU32(c.S0 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
                            uint _lhs_364 = c.S3;
                            uint _rhs_365 = c.V0;
                            c.V0 = (uint)((int)_lhs_364 < (int)_rhs_365 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, _lhs_364, _rhs_365);
                            // After the update, decoding happens only while S3 is below the
                            // counter; otherwise the chunk is counted and released without
                            // decoding.
                            if (c.V0 == 0) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            } else {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                                c.A2 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                                c.A3 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 21, c.A3);
                                c.RA = 2147816952u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Calls videodecode with the record, the chunk and the saved A1
                                // and A2 values. A nonzero result sets S1 to 0 and skips the
                                // increment at offset 60.
                                videodecode__FP11VIDEOSTRUCTP14STREAMCHUNKHDRii(c, m);
                                if (c.V0 != 0) {
                                    c.S1 = 0u;
                                    if (!Pgxp.CpuTracking) goto l_emit_c_000051;
                                    PgxpCpu.Move(17, 0, c.S1);
                                    goto l_emit_c_000051;
                                }
                                c.S1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            }
                            // Increments the word at offset 60 and sets S1 to 1. This runs when
                            // the chunk is skipped or when videodecode returns 0, and S1 = 1 is
                            // what keeps the loop going.
                            c.V0 = mem.ReadU32(c.S0 + 60);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60, c.V0);
                            c.S1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                            uint _lhs_601 = c.V0;
                            uint _rhs_602 = c.S1;
                            c.V0 = _lhs_601 + _rhs_602;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, _lhs_601, _rhs_602);
                            mem.WriteU32(c.S0 + 60, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 60, c.V0);
                            // All paths that hold a chunk meet here, so the chunk in S2 is always
                            // handed back to STREAM_release before any return or the next pass.
                            l_emit_c_000051:;
                            c.A0 = mem.ReadU32(c.S0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            c.RA = 2147816988u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.STREAM_release(c, m);
                            // S1 is 0 only after videodecode returned nonzero; that case returns 1
                            // at once without checking for the stream's end.
                            if (c.S1 == 0) {
                                c.V0 = 1u;
                                if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                                PgxpCpu.Const(2, c.V0);
                                goto l_emit_c_000000;
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = mem.ReadU32(c.S0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                            c.RA = 2147817008u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // At the end of the stream the loop stops and the call returns 1;
                            // otherwise the loop goes on with the next chunk.
                            nfs4_nfs4.STREAM_isendofstream(c, m);
                            if (c.V0 != 0) {
                                break;
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            continue;
                        }
                        c.V0 = 1u;
                        if (!Pgxp.CpuTracking) goto l_emit_c_000000;
                        PgxpCpu.Const(2, c.V0);
                        goto l_emit_c_000000;
                    }
                }
            } else {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.S5 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            }
            // Shared exit that restores RA and S0 through S5 from the frame and pops 64 bytes; V0
            // already holds the result set on the path that jumped here.
            l_emit_c_000000:;
            c.RA = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
            c.S5 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            sp = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, sp);
            return;
        }

        /// <summary>
        /// Runs the delegate in hook slot 926 instead of the original body when one is registered;
        /// the slot index must match the HookSlot attribute, and a hook fully replaces
        /// videoupdatetime__FP11VIDEOSTRUCT_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(926)]
        public static void videoupdatetime__FP11VIDEOSTRUCT(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[926];
            if (hook != null) {
                hook(c, m);
                return;
            }
            videoupdatetime__FP11VIDEOSTRUCT_Orig(c, m);
            return;
        }

        /// <summary>
        /// Treats offset 44 as the fraction and offset 40 as the whole part of a 16.16 fixed-point
        /// counter, adding the step at offset 48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void videoupdatetime__FP11VIDEOSTRUCT_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // Adds the step to the fraction first and writes the sum back; the halfword read below
            // depends on that write coming first.
            c.V1 = mem.ReadU32(c.A0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 44, c.V1);
            c.V0 = mem.ReadU32(c.A0 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 48, c.V0);
            uint _lhs_13 = c.V1;
            uint _rhs_14 = c.V0;
            c.V1 = _lhs_13 + _rhs_14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _lhs_13, _rhs_14);
            mem.WriteU32(c.A0 + 44, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 44, c.V1);
            // The arithmetic right shift by 16 gives the signed whole part of the sum; for
            // example, 32768 + 65536 = 98304 gives a whole part of 1.
            uint _lhs_28 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _lhs_28);
            c.V0 = mem.ReadU32(c.A0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 40, c.V0);
            // Reads the halfword at offset 44 from the freshly written sum, so only 16 bits stay
            // as the new fraction once the word is written back.
            c.A1 = mem.ReadU16(c.A0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 44, c.A1);
            uint _lhs_52 = c.V0;
            uint _rhs_53 = c.V1;
            c.V0 = _lhs_52 + _rhs_53;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _lhs_52, _rhs_53);
            mem.WriteU32(c.A0 + 40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 40, c.V0);
            // Writes back the 16-bit remainder, which keeps the fraction below 65536 after each
            // update so the whole parts carried into offset 40 add up over time.
            mem.WriteU32(c.A0 + 44, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 44, c.A1);
            return;
        }

        /// <summary>
        /// Runs the delegate in hook slot 927 in place of the original decode when one is set. The
        /// caller reads V0 either way, so a hook must leave a result there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(927)]
        public static void videodecode__FP11VIDEOSTRUCTP14STREAMCHUNKHDRii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[927];
            if (hook != null) {
                hook(c, m);
                return;
            }
            videodecode__FP11VIDEOSTRUCTP14STREAMCHUNKHDRii_Orig(c, m);
            return;
        }
    }
}
