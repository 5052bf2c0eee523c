/*
 * Recompiled MIPS routines that work on a shared CpuContext register file and PSMemory; each step
 * may also be mirrored into PGXP tracking. systemtask_Orig runs a 16-entry table of periodic
 * callbacks at most once for each new value of a global count, and returns the OR of the
 * callbacks' results. SNDSTRM_setpriority and SNDfxmasterlevel are hook-slot entry points that run
 * a registered replacement when one is set and otherwise run the matching _Orig body.
 * SNDSTRM_setpriority_Orig looks up a stream record and forwards a priority request to
 * STREAM_setpriority. SNDfxinitbus_Orig fills a 16-byte bus record, calls iSNDplatformfxinit and
 * then sets the master level through the SNDfxmasterlevel hook entry. Arguments arrive in A0–A3
 * plus stack slots, results return in V0, and callee-saved registers are kept in a stack frame.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Takes an argument in A0, keeps it in S3 and hands it to every callback as A0. Returns in
        /// V0 the bitwise OR of the values returned by the callbacks it ran, or 0 if it ran none.
        /// S0–S3 and RA are saved in a 40-byte frame and restored before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void systemtask_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            PSMemory _mem = (PSMemory)m;
            // GP+5856 holds the count value seen on the previous pass. It is compared below with
            // the current global word at 2148794368 - 4208.
            c.V1 = _mem.ReadU32(c.GP + 5856);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5856, c.V1);
            // Each PGXP call only mirrors the value into the tracker when tracking is on. It does
            // not change the emulated result.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = _mem.ReadU32(c.V0 - 4208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208, c.V0);
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP - 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, _oldSp);
            }
            _mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            _mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            _mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            _mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // When the count has not changed since the last pass, the table is skipped and the
            // method returns the 0 held in S2.
            if (c.V1 == c.V0) {
                _mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            } else {
                _mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                // S1 is the entry index and starts at 0, because S2 is 0 here. S0 walks the table
                // one 16-byte entry at a time.
                c.S1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = _mem.ReadU32(c.V1 - 4208);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4208, c.V1);
                uint _t0 = c.V0;
                unchecked {
                    // As read below, each entry holds the callback address at +0 (0 means empty),
                    // the interval at +4, the count at which the entry is next due at +8, and a
                    // flag at +12 that is set while its callback runs.
                    c.S0 = c.V0 - 836;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-836), c.S0, _t0);
                // The current count is stored before the scan, so a later call that sees the same
                // value takes the early-exit branch.
                _mem.WriteU32(c.GP + 5856, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5856, c.V1);

                for (;;) {
                    // Lets the runtime service pending interrupts once per entry, before the entry
                    // is read.
                    Interrupts.Poll(c, m);
                    c.A2 = _mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0, c.A2);
                    // Empty slots are skipped, but the loop still advances the index and entry
                    // pointer past them.
                    if (c.A2 != 0) {
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = _mem.ReadU32(c.V0 - 4208);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208, c.V0);
                        c.V1 = _mem.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                        uint _t1 = c.V0;
                        uint _t2 = c.V1;
                        // Signed compare: the entry runs only when the current count is not below
                        // its due value. For example, count 100 with due 104 gives 1, so the entry
                        // waits.
                        c.V0 = (uint)(((int)_t1 < (int)_t2) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t1, _t2);
                        if (c.V0 == 0) {
                            c.V0 = _mem.ReadU32(c.S0 + 12);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                            // A nonzero flag means the entry's callback is already marked as
                            // running, so this pass does not call it again.
                            if (c.V0 != 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A1 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                                // The flag is set before the call and cleared after it returns,
                                // marking the entry as busy for the whole time its callback is
                                // active.
                                _mem.WriteU32(c.S0 + 12, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                                c.V0 = 2148794368;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = _mem.ReadU32(c.V0 - 4208);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208, c.V0);
                                c.A0 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                                uint _t3 = c.V0;
                                uint _t4 = c.A1;
                                // A1 tells the callback how far past due it is. For example, count
                                // 110 with due 104 gives 6.
                                c.A1 = _t3 - _t4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 5, c.A1, _t3, _t4);
                                c.RA = 0x800E7890;
                                // The callback is called through the dispatcher with A0 set to
                                // this method's own argument. RA is set to the return address the
                                // emulated code expects.
                                Dispatcher.Call(c, m, c.A2);
                                c.V1 = 2148794368;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = _mem.ReadU32(c.V1 - 4208);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4208, c.V1);
                                c.A0 = _mem.ReadU32(c.S0 + 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                                // The callback's V0 is OR'ed into the running result, so the
                                // method returns nonzero if any callback returned nonzero.
                                uint _t5 = c.S2;
                                uint _t6 = c.V0;
                                c.S2 = _t5 | _t6;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 2, c.S2, _t5, _t6);
                                _mem.WriteU32(c.S0 + 12, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12, 0);
                                // The next due value is the count read after the callback plus the
                                // interval. For example, count 112 with interval 8 gives 120, so
                                // time spent inside the callback is not made up later.
                                uint _t7 = c.V1;
                                uint _t8 = c.A0;
                                c.V1 = _t7 + _t8;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _t7, _t8);
                                _mem.WriteU32(c.S0 + 8, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 8, c.V1);
                            }
                        }
                    }
                    uint _t9 = c.S1;
                    unchecked {
                        c.S1 = c.S1 + 1;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _t9);
                    uint _t10 = c.S1;
                    // The loop ends once the incremented index reaches 16, so exactly sixteen
                    // entries are scanned.
                    c.V0 = (uint)(((int)c.S1 < 16) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)16, c.V0, _t10);
                    if (c.V0 == 0) {
                        break;
                    }
                    uint _t11 = c.S0;
                    unchecked {
                        c.S0 = c.S0 + 16;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, _t11);
                }
                // S0 is restored from the frame below, so this last advance does not reach the
                // caller.
                uint _t12 = c.S0;
                unchecked {
                    c.S0 = c.S0 + 16;
                }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, _t12);
            }
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            c.RA = _mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = _mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = _mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = _mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = _mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _oldSp);
            }
        }
        
        /// <summary>
        /// If a replacement is registered in slot 1764, it takes over the whole call. Otherwise the
        /// _Orig body runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1764)]
        public static void SNDSTRM_setpriority(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var hook = __HookSlots[1764];
            if (hook != null) { hook(c, m); return; }
            SNDSTRM_setpriority_Orig(c, m);
        }
        
        /// <summary>
        /// Passes A0 unchanged to iSNDstreamgetstreamptr. Returns 0 after forwarding the request,
        /// 4294967286 (-10) when the signed byte at 2148859904 - 29736 is zero, and 4294967288 (-8)
        /// when the lookup returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDSTRM_setpriority_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            PSMemory _mem = (PSMemory)m;
            c.V0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte is sign-extended, so any nonzero bit pattern, including values above 127,
            // takes the lookup path.
            c.V0 = (uint)((sbyte)_mem.ReadU8(c.V0 - 29736));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _oldSp);
            }
            _mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A1 and A2 are copied into the callee-saved S0 and S1 so that they survive the lookup
            // call.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            _mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            if (c.V0 != 0) {
                _mem.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
                c.RA = 0x800E7910;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDstreamgetstreamptr(c, m);
                if (c.V0 != 0) {
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    // STREAM_setpriority receives the word at offset 4 of the found record as A0,
                    // plus the caller's original A1 and A2. Its return value is replaced by 0.
                    c.A0 = _mem.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.RA = 0x800E7924;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    STREAM_setpriority(c, m);
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                } else {
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.V0 = 4294967288;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            } else {
                _mem.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
                // No lookup is attempted on this path. RA is saved here only so that the shared
                // epilogue can reload it.
                c.V0 = 4294967286;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.RA = _mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = _mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = _mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _oldSp);
            }
        }
        
        /// <summary>
        /// Same hook dispatch as above, using slot 1765.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1765)]
        public static void SNDfxinitbus(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var hook = __HookSlots[1765];
            if (hook != null) { hook(c, m); return; }
            SNDfxinitbus_Orig(c, m);
        }
        
        /// <summary>
        /// Takes an index in A0, values in A1, A2 and A3, and a fifth argument from the caller's
        /// stack. It stores A2, A3 and the fifth value in the 16-byte record for that index, then
        /// passes A0, A2, A3 and the fifth value to iSNDplatformfxinit. Finally it calls
        /// SNDfxmasterlevel with the index and either A1, or 0 when A2 is 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDfxinitbus_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            PSMemory _mem = (PSMemory)m;
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _oldSp);
            }
            _mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            _mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            _mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // Arguments are reshuffled so that iSNDplatformfxinit gets A1 = original A2, A2 =
            // original A3 and A3 = the stack argument, with A0 still holding the index.
            c.A2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            uint _t13 = c.S1;
            // The record address is base + index*16. For example, index 3 lands 48 bytes past
            // 2148859904 - 29640. Offset +4 of the record is not written here.
            c.V1 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, _t13);
            c.V0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _t14 = c.V0;
            unchecked {
                c.V0 = c.V0 - 29640;
            }
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-29640), c.V0, _t14);
            // With the 32-byte frame already pushed, SP+48 is the caller's SP+16, the first
            // stack-passed argument slot in the MIPS o32 convention.
            c.A3 = _mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 48, c.A3);
            uint _t15 = c.V1;
            uint _t16 = c.V0;
            c.V1 = _t15 + _t16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _t15, _t16);
            _mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            _mem.WriteU32(c.V1, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1, c.S0);
            _mem.WriteU32(c.V1 + 8, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1 + 8, c.A2);
            _mem.WriteU32(c.V1 + 12, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 12, c.A3);
            c.RA = 0x800E7990;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDplatformfxinit(c, m);
            // A zero A2 forces the master level to 0; otherwise the original A1 is used. The index
            // is taken from S1 because A0 is not relied on to survive the previous call.
            if (c.S0 != 0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 0x800E79A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDfxmasterlevel(c, m);
            c.RA = _mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = _mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = _mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = _mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            unchecked {
                uint _oldSp = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _oldSp);
            }
        }
        
        /// <summary>
        /// Slot 1766 dispatch. SNDfxinitbus_Orig calls this entry point, so a hook registered here
        /// also replaces the level set during bus initialisation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1766)]
        public static void SNDfxmasterlevel(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var hook = __HookSlots[1766];
            if (hook != null) { hook(c, m); return; }
            SNDfxmasterlevel_Orig(c, m);
        }
    }
}
