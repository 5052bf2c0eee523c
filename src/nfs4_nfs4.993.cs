/*
 * Routes a set of game-side calls through replaceable hook slots. Each public method looks up its
 * slot in __HookSlots and runs the installed delegate in place of its body; with no delegate it
 * falls through to the matching _Orig method. The _Orig bodies come in two kinds. Short accessors
 * build addresses near 0x8013D240 from a 0x80140000 base and read, return or swap values there
 * through PSMemory. Thin forwards hand the same CpuContext and memory to LibCd. Values pass only
 * through CpuContext registers (A0 in, V0 out) and emulated memory, and while Pgxp.CpuTracking is
 * on, each register change in the accessors is reported to PgxpCpu right after it happens.
 */
namespace Recompiled {
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Sdk;

    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// The number in HookSlot and the index read from __HookSlots are the same in every wrapper
        /// here. Changing one without the other would send calls to another slot's hook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x852)]
        public static void func_800F80DC(CpuContext c, IMemory m) {
            // The slot is read again on every call, so installing or clearing a hook at runtime
            // takes effect on the very next call.
            var hook = __HookSlots[0x852];
            if (hook != null) {
                // An installed hook replaces the body entirely. Because of the early return, _Orig
                // does not run unless the hook calls it itself, and the hook has to leave V0 and
                // memory as the body would.
                hook(c, m);
                return;
            }

            func_800F80DC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F80DC_Orig(CpuContext c, IMemory m) {
            // The cast to PSMemory assumes the IMemory passed in is a PSMemory. Any other
            // implementation makes the cast throw.
            var mem = (PSMemory)m;
            // 2148794368 is 0x80140000, loaded the way a MIPS lui loads an upper half. Register
            // index 2 in the PGXP call is V0.
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the unsigned byte at 0x80140000 - 11708 = 0x8013D244 into V0 as the result.
            // The value came from memory, not from the lui constant, so V0's PGXP record is
            // invalidated instead of kept.
            c.V0 = mem.ReadU8(c.V0 -11708); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x853)]
        public static void func_800F80EC(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x853];
            if (hook != null) {
                hook(c, m);
                return;
            }

            func_800F80EC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F80EC_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Same pattern as func_800F80DC_Orig, one byte from 0x80140000 - 11692 = 0x8013D254
            // into V0.
            c.V0 = mem.ReadU8(c.V0 -11692); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x854)]
        public static void func_800F80FC(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x854];
            if (hook != null) {
                hook(c, m);
                return;
            }

            func_800F80FC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F80FC_Orig(CpuContext c, IMemory m) {
            // No memory is touched here, so PSMemory is not needed.
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Holds V0 before the add so Addi can be given both the source and the result value.
            uint temp_v0_2 = c.V0;
            // Returns the address 0x80140000 - 11696 = 0x8013D250 itself, not its contents, for
            // callers that read or write there on their own.
            c.V0 = c.V0 -11696; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -11696, c.V0, temp_v0_2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x855)]
        public static void CdReset(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x855];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdReset_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReset_Orig(CpuContext c, IMemory m) {
            // Passes the same context and memory straight to LibCd. Any arguments and results
            // travel in the registers of c, as with every LibCd forward below.
            LibCd.CdReset(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x856)]
        public static void CdFlush(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x856];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdFlush_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdFlush_Orig(CpuContext c, IMemory m) {
            LibCd.CdFlush(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x857)]
        public static void func_800F8194(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x857];
            if (hook != null) {
                hook(c, m);
                return;
            }

            func_800F8194_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F8194_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 0x80140000 - 11712 = 0x8013D240 is read first and left in V0, so the
            // caller receives the previous value.
            uint addr_v0 = c.V0 -11712;
            c.V0 = mem.ReadU32(addr_v0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr_v0, c.V0);
            // At is loaded again with the same base, so the store below targets exactly the
            // address just read. Register index 1 is At.
            c.At = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Overwrites that word with A0, so the call swaps values. With 5 stored and A0 = 9,
            // memory ends up holding 9 and V0 returns 5. Swapping the order of read and write
            // would return the new value instead.
            mem.WriteU32(c.At -11712, c.A0);
            // Register index 4 is A0, the source of the stored word.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At -11712, c.A0); 
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x858)]
        public static void CdSync(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x858];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdSync_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSync_Orig(CpuContext c, IMemory m) {
            // Like the other forwards, this passes c and m on unchanged and adds no logic of its
            // own, so a hook in slot 0x858 sees exactly what LibCd would.
            LibCd.CdSync(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x859)]
        public static void CdReady(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x859];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdReady_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReady_Orig(CpuContext c, IMemory m) {
            LibCd.CdReady(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85A)]
        public static void CdSyncCallback(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85A];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdSyncCallback_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdSyncCallback_Orig(CpuContext c, IMemory m) {
            // A callback given here reaches LibCd only through the registers of c. This wrapper
            // keeps no copy of it.
            LibCd.CdSyncCallback(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85B)]
        public static void CdReadyCallback(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85B];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdReadyCallback_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdReadyCallback_Orig(CpuContext c, IMemory m) {
            LibCd.CdReadyCallback(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85C)]
        public static void CdControl(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85C];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdControl_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdControl_Orig(CpuContext c, IMemory m) {
            // CdControl, CdControlF and CdControlB each have their own slot (0x85C, 0x85D, 0x85E),
            // so hooking one leaves the other two going to LibCd.
            LibCd.CdControl(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85D)]
        public static void CdControlF(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85D];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdControlF_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdControlF_Orig(CpuContext c, IMemory m) {
            LibCd.CdControlF(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85E)]
        public static void CdControlB(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85E];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdControlB_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdControlB_Orig(CpuContext c, IMemory m) {
            LibCd.CdControlB(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x85F)]
        public static void CdGetSector(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x85F];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdGetSector_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdGetSector_Orig(CpuContext c, IMemory m) {
            // CdGetSector and CdGetSector2 likewise use separate slots, 0x85F and 0x860.
            LibCd.CdGetSector(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x860)]
        public static void CdGetSector2(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x860];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdGetSector2_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdGetSector2_Orig(CpuContext c, IMemory m) {
            LibCd.CdGetSector2(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x861)]
        public static void CdDataCallback(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x861];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdDataCallback_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdDataCallback_Orig(CpuContext c, IMemory m) {
            LibCd.CdDataCallback(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x862)]
        public static void CdDataSync(CpuContext c, IMemory m) {
            var hook = __HookSlots[0x862];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdDataSync_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CdDataSync_Orig(CpuContext c, IMemory m) {
            LibCd.CdDataSync(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x863)]
        public static void CdIntToPos(CpuContext c, IMemory m) {
            // CdIntToPos follows the same lookup at slot 0x863, the highest slot used in this
            // group.
            var hook = __HookSlots[0x863];
            if (hook != null) {
                hook(c, m);
                return;
            }

            CdIntToPos_Orig(c, m);
        }
    }

}
