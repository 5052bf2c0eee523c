/*
 * Runs a set of routines that take no C# arguments and return nothing; instead they share one
 * CpuContext register set and one PSMemory address space. Arguments arrive in A0 to A2 and results
 * leave in V0. Each routine carves its stack frame from c.SP and restores it before returning, so
 * callers must load registers before a call and read V0 after it. Public methods marked HookSlot
 * first check __HookSlots and run a registered delegate in place of the matching _Orig body. The
 * longest routine chains an optional indirect call, VSync_nfs4, a status-polling wait guarded by
 * _gpu_check_timeout, DMACallback_nfs4 and a second indirect call. When Pgxp.CpuTracking is on,
 * every register or memory change is also reported to PgxpCpu using MIPS register numbers (2 for
 * V0, 4 for A0, 16 for S0, 29 for SP, 31 for RA).
 */
using Recompiled;
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Security.Cryptography;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes one argument in A0 and keeps it in S0 across the calls below. Returns 0 in V0
        /// after the final callback and call, or 0xFFFFFFFF when _gpu_check_timeout reports a
        /// timeout. The 24-byte frame holds S0 at SP+16 and RA at SP+20, and both are reloaded on
        /// either exit path, because the timeout path skips only the last two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag2_nfs4_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException before any register is touched.
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // Only one byte is loaded, and ReadU8 zero-extends it, so V0 is in 0..255; the Pgxp
            // side marks V0 as untracked instead of recording a load.
            c.V0 = memory.ReadU8(c.V0 + 18830); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            uint old_SP_64 = c.SP;
            // The saves of S0 and RA into the new frame must come before any call, because every
            // callee may reuse S0 and each call site overwrites RA.
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, old_SP_64);
            memory.WriteU32(c.SP + 16, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // From here on, S0 is the only copy of the caller's A0, since A0 is rewritten for the
            // first indirect call and for VSync_nfs4.
            c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            uint old_V0_68 = c.V0;
            // Sltiu gives 1 for a stored byte of 0 or 1 and 0 for 2..255; for example, a stored 3
            // yields V0 = 0, so the block below runs.
            c.V0 = c.V0 < 2 ? 1u : 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 2, c.V0, old_V0_68);
            memory.WriteU32(c.SP + 20, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
            if (c.V0 == 0)
            {
                // The indirect call gets A0 = 0x80050000+30172 (0x800575DC) and A1 = the caller's
                // argument. Its target is the word stored at 0x80120000+18824, so whatever address
                // that word holds is what runs.
                c.A0 = 0x80050000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                uint old_A0_33 = c.A0;
                c.A0 = c.A0 + 30172; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 30172, c.A0, old_A0_33);
                c.V0 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 + 18824); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 18824, c.V0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                // RA is set to the address just past the call so the callee sees the return
                // address it expects; Dispatcher.Call picks the target from V0.
                c.RA = 0x800F06A8;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            // VSync_nfs4 is passed A0 = 0xFFFFFFFF. The value it leaves in V0 feeds the +240 store
            // below, so nothing may write V0 between this call and that addition.
            c.A0 = 4294967295; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 0x800F06B0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            VSync_nfs4(c, m);
            c.V1 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // V1 receives a pointer stored at 0x80120000+19104; the word it points to is the first
            // status value the wait loop tests.
            c.V1 = memory.ReadU32(c.V1 + 19104); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 19104, c.V1);
            uint old_V0_235 = c.V0;
            // The wait starts by storing V0 + 240 at 0x80120000+19144 and clearing the word at
            // +19148. For example, V0 = 1000 after VSync_nfs4 stores 1240, and the sum wraps
            // modulo 2^32 like the MIPS add it mirrors.
            c.V0 = c.V0 + 240; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 240, c.V0, old_V0_235);
            c.At = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 19144, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At + 19144, c.V0);
            c.At = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 19148, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.At + 19148, 0);
            c.V0 = memory.ReadU32(c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            // 16777216 is 1<<24, so only that bit of the first status word is tested.
            c.V1 = 16777216; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // timedOut tells the two loop exits apart, so DMACallback_nfs4 and the second indirect
            // call run only on the ready exit.
            bool timedOut = false;
            // The loop exits normally only when the word behind +19104 has bit 24 clear and the
            // word behind +19092, read afterwards, has bit 26 set (67108864 is 1<<26). Any other
            // combination polls interrupts, asks _gpu_check_timeout, and rereads the pointer at
            // +19104 on the next pass, so a changed pointer is picked up.
            while (true)
            {
                uint old_V0_109 = c.V0;
                uint old_V1_110 = c.V1;
                c.V0 = c.V0 & c.V1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, old_V0_109, old_V1_110);
                if (c.V0 == 0)
                {
                    c.V0 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 19092); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
                    // This is a double indirection: the word at +19092 is itself an address, and
                    // the value tested is the word found there.
                    c.V0 = memory.ReadU32(c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = 67108864; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    uint old_V0_172 = c.V0;
                    uint old_V1_173 = c.V1;
                    c.V0 = c.V0 & c.V1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, old_V0_172, old_V1_173);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                }
                // Interrupts.Poll runs once per unsuccessful pass, before the timeout check, so
                // interrupt work still advances while this loop spins.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x800F06E0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                _gpu_check_timeout(c, m);
                // A nonzero V0 from _gpu_check_timeout ends the wait with V0 = 0xFFFFFFFF. That
                // becomes the return value, because the closing code leaves V0 alone.
                if (c.V0 != 0)
                {
                    c.V0 = 4294967295; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    timedOut = true;
                    break;
                }
                c.V0 = 4294967295; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // This reload repeats the setup before the loop, fetching a fresh pointer, a fresh
                // word and a fresh mask, so the next pass tests bit 24 from scratch.
                c.V0 = memory.ReadU32(c.V0 + 19104); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 19104, c.V0);
                c.V0 = memory.ReadU32(c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 16777216; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            if (!timedOut)
            {
                // The arguments to DMACallback_nfs4 are A0 = 2 and A1 = 0x800F0000+1896
                // (0x800F0768). _install_drain_cb_Orig passes the same A0 with a different address
                // in A1.
                c.A1 = 0x800F0000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                uint old_A1_187 = c.A1;
                c.A1 = c.A1 + 1896; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1896, c.A1, old_A1_187);
                c.A0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 0x800F0738; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                DMACallback_nfs4(c, m);
                c.V0 = 0x80120000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // The second call's target is read at offset 24 of the structure whose address is
                // stored at 0x80120000+18820. The callee receives the caller's original argument,
                // taken back from S0, in A0.
                c.V0 = memory.ReadU32(c.V0 + 18820); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 18820, c.V0);
                c.V0 = memory.ReadU32(c.V0 + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 24, c.V0);
                c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x800F0754;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // Whatever the callee left in V0 is discarded, so the ready path always returns 0.
                c.V0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            // Both exit paths meet here. RA and S0 come back from the frame and SP is raised by
            // 24, so the caller sees all three as they were.
            c.RA = memory.ReadU32(c.SP + 20); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = memory.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint old_SP_127 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, old_SP_127);
            return;
        }

        /// <summary>
        /// Slot 1974 wrapper: a non-null delegate in __HookSlots[1974] runs instead of
        /// _install_drain_cb_Orig, and the body is skipped entirely. The slot is read on every
        /// call, so setting or clearing a hook takes effect on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1974)]
        public static void _install_drain_cb(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1974];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            _install_drain_cb_Orig(c, m);
        }

        /// <summary>
        /// Calls DMACallback_nfs4 with A0 = 2 and A1 = 0x800F0000-152 (0x800EFF68). The 24-byte
        /// frame exists only to keep RA across that call, and V0 is left as DMACallback_nfs4 set
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _install_drain_cb_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            uint old_SP_128 = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, old_SP_128);
            memory.WriteU32(c.SP + 16, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A1 = 0x800F0000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            uint old_A1_131 = c.A1;
            c.A1 = c.A1 - 152; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -152, c.A1, old_A1_131);
            c.A0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 0x800F0780; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            DMACallback_nfs4(c, m);
            c.RA = memory.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint old_SP_167 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, old_SP_167);
            return;
        }

        /// <summary>
        /// Slot 1975 wrapper: a registered hook fully replaces _memset_Orig, so it must produce the
        /// register results itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1975)]
        public static void _memset(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1975];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            _memset_Orig(c, m);
        }

        /// <summary>
        /// Fills A2 bytes starting at A0 with the low byte of A1, one WriteU8 per byte. The count
        /// is unsigned and runs down in V0 from A2-1 until it wraps to 0xFFFFFFFF. For A2 = 3 the
        /// writes land at A0, A0+1 and A0+2, and A0 finishes at A0+3. Both paths leave V0 =
        /// 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _memset_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory memory = (RecompOne.Runtime.Memory.PSMemory)m;
            // A zero count writes nothing and returns with V0 = 0 - 1 = 0xFFFFFFFF and A0
            // unchanged. Without this check the loop would write once and then run about 2^32 more
            // passes before V0 wrapped back to 0xFFFFFFFF.
            if (c.A2 == 0)
            {
                uint old_A2_7 = c.A2;
                c.V0 = c.A2 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, old_A2_7);
                return;
            }
            uint old_A2_16 = c.A2;
            c.V0 = c.A2 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, old_A2_16);
            c.V1 = 4294967295; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            while (true)
            {
                // Polling before every byte keeps interrupts serviced during a long fill, at the
                // cost of one Poll call per byte.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The (byte) cast keeps only the low 8 bits of A1, so A1 = 0x1FF writes 0xFF. Pgxp
                // is told the written address no longer holds a tracked value.
                memory.WriteU8(c.A0, (byte)c.A1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.A1);
                uint old_V0_42 = c.V0;
                c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, old_V0_42);
                // V1 holds 0xFFFFFFFF, so the loop stops right after the write that takes V0 below
                // zero, which is the A2-th write.
                if (c.V0 == c.V1)
                {
                    break;
                }
                uint old_A0_55 = c.A0;
                c.A0 = c.A0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, old_A0_55);
            }
            // The loop skips its pointer advance on the exit pass, and this final increment makes
            // up for it, leaving A0 one past the last byte written.
            uint old_A0_60 = c.A0;
            c.A0 = c.A0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, old_A0_60);
        }

        /// <summary>
        /// Slot 1976 wrapper: with no hook registered, the call goes to PadStartCom_Orig unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1976)]
        public static void PadStartCom(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1976];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadStartCom_Orig(c, m);
        }

        /// <summary>
        /// Hands the whole register set and memory straight to LibPad.PadStartCom, so arguments and
        /// results travel in c exactly as for the other routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadStartCom_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadStartCom(c, m);
        }

        /// <summary>
        /// Slot 1977 wrapper: a hook in __HookSlots[1977] runs instead of the LibPad forwarder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1977)]
        public static void PadStopCom(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1977];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadStopCom_Orig(c, m);
        }

        /// <summary>
        /// Delegates to LibPad.PadStopCom with no frame of its own, so SP and RA stay as the caller
        /// left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadStopCom_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadStopCom(c, m);
        }

        /// <summary>
        /// Slot 1978 wrapper: the hook check happens before any register is read, so a hook sees
        /// the caller's registers untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1978)]
        public static void PadGetState(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1978];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadGetState_Orig(c, m);
        }

        /// <summary>
        /// Any result in V0 comes from LibPad.PadGetState, because this body adds nothing after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadGetState_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadGetState(c, m);
        }

        /// <summary>
        /// Slot 1979 wrapper: with no hook registered, the call falls through to PadInfoMode_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1979)]
        public static void PadInfoMode(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1979];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadInfoMode_Orig(c, m);
        }

        /// <summary>
        /// Passes c and m unchanged to LibPad.PadInfoMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadInfoMode_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadInfoMode(c, m);
        }

        /// <summary>
        /// Slot 1980 wrapper: a non-null hook replaces PadInfoAct_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1980)]
        public static void PadInfoAct(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1980];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadInfoAct_Orig(c, m);
        }

        /// <summary>
        /// Passes c and m unchanged to LibPad.PadInfoAct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadInfoAct_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadInfoAct(c, m);
        }

        /// <summary>
        /// Slot 1981 wrapper: with no hook registered, the call falls through to
        /// PadSetActAlign_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1981)]
        public static void PadSetActAlign(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1981];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadSetActAlign_Orig(c, m);
        }

        /// <summary>
        /// Passes c and m unchanged to LibPad.PadSetActAlign.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadSetActAlign_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadSetActAlign(c, m);
        }

        /// <summary>
        /// Slot 1982 wrapper: a non-null hook replaces PadSetMainMode_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1982)]
        public static void PadSetMainMode(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1982];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadSetMainMode_Orig(c, m);
        }

        /// <summary>
        /// Passes c and m unchanged to LibPad.PadSetMainMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadSetMainMode_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadSetMainMode(c, m);
        }

        /// <summary>
        /// Slot 1983 wrapper: with no hook registered, the call falls through to PadSetAct_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1983)]
        public static void PadSetAct(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1983];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            PadSetAct_Orig(c, m);
        }

        /// <summary>
        /// Passes c and m unchanged to LibPad.PadSetAct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PadSetAct_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Sdk.LibPad.PadSetAct(c, m);
        }

        /// <summary>
        /// Slot 1984 wrapper: a hook in __HookSlots[1984] runs instead of SNDSYS_getopts_Orig, and
        /// the fallback gets the registers exactly as the caller set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1984)]
        public static void SNDSYS_getopts(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1984];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            SNDSYS_getopts_Orig(c, m);
        }
    }
}
