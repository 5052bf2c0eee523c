/*
 * Routines for CD-drive interrupt handling and a ring of 32-byte status entries, written against a
 * CpuContext register set and emulated memory at fixed addresses. Each public entry first checks
 * its slot in __HookSlots; a non-null hook replaces the body, otherwise the matching _Orig method
 * runs. The interrupt dispatcher loops over pending CD interrupt flags and calls any registered
 * handler through Dispatcher.Call. init_ring_status and data_ready_callback share the entry table
 * whose base pointer is stored at 0x80147FE8. When Pgxp.CpuTracking is on, each register or memory
 * step is also reported to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Drains CD interrupts until CD_get_intr returns 0, running an optional handler for flag
        /// value 4 and then one for flag value 2 on each pass. It saves RA and S0–S3 in a 40-byte
        /// frame and restores them from the same slots before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _cd_intr_dispatch_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80140000 - 11012 = 0x8013D4FC holds a pointer; the byte it points at is read below
            // and its low two bits are kept in S2 until the loop ends.
            c.V0 = mem.ReadU32(c.V0 - 11012u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11012u, c.V0);
            uint __t0 = c.SP;
            c.SP = c.SP - 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, __t0);
            mem.WriteU32(c.SP + 20u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint __t1 = c.S1;
            // S1 becomes 0x8013D515 and S3, set just below, becomes 0x8013D514; the bytes at these
            // two addresses are the A0 arguments for the two handlers.
            c.S1 = c.S1 - 10987u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-10987), c.S1, __t1);
            mem.WriteU32(c.SP + 32u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.V0 = mem.ReadU8(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.S3 = c.S1 - 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, (short)(-1), c.S3, (c.S1));
            c.S2 = c.V0 & 3u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, 3, c.S2, (c.V0));
            // Interrupts.Poll runs once per pass, so pending interrupts are serviced while this
            // loop keeps asking for more CD events.
            while (true)
            {
                Interrupts.Poll(c, m);
                // RA is set to the return address before the call so the callee sees the expected
                // caller address.
                c.RA = 0x80109068u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CD_get_intr(c, m);
                c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // A zero result ends the loop; the V0 computed here is discarded because V0 is
                // reloaded right after the loop.
                if (c.S0 == 0)
                {
                    c.V0 = c.S0 & 4u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 4, c.V0, (c.S0));
                    break;
                }
                c.V0 = c.S0 & 4u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 4, c.V0, (c.S0));
                // Flag 4 is handled before flag 2, so when CD_get_intr returns 6 both handlers run
                // in that order within the same pass.
                if (c.V0 == 0)
                {
                    c.V0 = c.S0 & 2u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 2, c.V0, (c.S0));
                }
                else
                {
                    c.V0 = c.S0 & 2u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 2, c.V0, (c.S0));
                    c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The handler pointer for flag 4 lives at 0x8013D23C; a zero word means no
                    // handler is registered, and the call is skipped.
                    c.V0 = mem.ReadU32(c.V0 - 11716u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11716u, c.V0);
                    if (c.V0 != 0)
                    {
                        c.A0 = mem.ReadU8(c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.A1 = 0x80150000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint __o3 = c.A1;
                        c.A1 = c.A1 - 25376u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-25376), c.A1, __o3);
                        c.RA = 0x801090A0u;
                        // The handler gets A0 = the byte at 0x8013D515 and A1 = 0x80149CE0
                        // (0x80150000 - 25376).
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // The flag-2 test is recomputed from S0 because the handler call may have
                    // changed V0.
                    c.V0 = c.S0 & 2u;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 2, c.V0, (c.S0));
                }
                if (c.V0 != 0)
                {
                    c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The flag-2 handler pointer is at 0x8013D238; it is called with A0 = the byte
                    // at 0x8013D514 and A1 = 0x80149CD8.
                    c.V0 = mem.ReadU32(c.V0 - 11720u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11720u, c.V0);
                    if (c.V0 != 0)
                    {
                        c.A0 = mem.ReadU8(c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.A1 = 0x80150000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint __o5 = c.A1;
                        c.A1 = c.A1 - 25384u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-25384), c.A1, __o5);
                        c.RA = 0x801090D0u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
            c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The pointer is read again because V0 no longer holds it. Only the low two bits saved
            // on entry are written back, so an entry byte of 0x0F becomes 0x03.
            c.V0 = mem.ReadU32(c.V0 - 11012u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 11012u, c.V0);
            mem.WriteU8(c.V0, (byte)c.S2);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S2);
            c.RA = mem.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __t9 = c.SP;
            c.SP = c.SP + 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(40), c.SP, __t9);
        }

        /// <summary>
        /// Hook wrapper: if slot 0x9B4 holds a delegate, it runs instead of init_ring_status_Orig
        /// and nothing else happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B4)]
        public static void init_ring_status(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B4];
            if (hook != null) { hook(c, m); return; }
            init_ring_status_Orig(c, m);
        }

        /// <summary>
        /// Writes a zero word at the start of each of A1 consecutive 32-byte entries, beginning at
        /// index A0. A1 = 0 returns at once with A2 = 0 and writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void init_ring_status_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            if (c.A1 == 0)
            {
                c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                return;
            }
            c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint __t0 = c.A2;
                uint __t1 = c.A0;
                // The entry index is A0 + A2, taken before A2 is incremented. The base pointer at
                // 0x80147FE8 is read again on every pass.
                c.V0 = __t0 + __t1;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 4, c.V0, (__t0), (__t1));
                uint __t2 = c.A2;
                c.A2 = c.A2 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(1), c.A2, __t2);
                c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 + 32744u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32744u, c.V1);
                uint __t1d = c.V0;
                c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, (__t1d));
                uint __t3 = c.V1;
                uint __t4 = c.V0;
                c.V1 = __t3 + __t4;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, (__t3), (__t4));
                uint __t5 = c.A2;
                uint __t6 = c.A1;
                // The test uses the already incremented A2, so the last entry is cleared by the
                // store after the break. With A0 = 3 and A1 = 2, base+96 is cleared inside the
                // loop, then the loop breaks and base+128 is cleared.
                c.V0 = (uint)(__t5 < __t6 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 5, c.V0, (__t5), (__t6));
                if (c.V0 == 0) break;
                mem.WriteU32(c.V1, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
            }
            mem.WriteU32(c.V1, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
        }

        /// <summary>
        /// Hook wrapper for slot 0x9B5; a registered hook fully replaces data_ready_callback_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B5)]
        public static void data_ready_callback(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B5];
            if (hook != null) { hook(c, m); return; }
            data_ready_callback_Orig(c, m);
        }

        /// <summary>
        /// Marks the current ring entry and publishes two of its fields. It then advances the
        /// current index and calls an optional callback. Only RA is saved in its 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void data_ready_callback_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 32752u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 32752u, c.V0);
            c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 32744u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32744u, c.V1);
            uint __t0 = c.SP;
            c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __t0);
            mem.WriteU32(c.SP + 16u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            uint __t1 = c.V0;
            // The entry address is base + index*32, using the base at 0x80147FE8 and the index at
            // 0x80147FF0; index 3 gives base+96.
            c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, (__t1));
            uint __t2b = c.V1;
            uint __t3 = c.V0;
            c.V1 = __t2b + __t3;
if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, (__t2b), (__t3));
            c.V0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The entry's first halfword is set to 2.
            mem.WriteU16(c.V1, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
            c.A2 = 0x80150000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint __a = c.A2;
            c.A2 = c.A2 - 25332u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-25332), c.A2, __a);
            // The left/right load pair reads the word at entry+28 without assuming alignment. The
            // left/right store pair below writes it to 0x80149D0C (0x80150000 - 25332) the same
            // way.
            c.V0 = mem.ReadWordLeft(c.V0, c.V1 + 31u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V0 = mem.ReadWordRight(c.V0, c.V1 + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteWordLeft(c.A2 + 3u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3u, c.V0);
            mem.WriteWordRight(c.A2, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);
            // The word at entry+8 is copied to 0x80149D10. The next value for the current index is
            // taken from 0x80147FEC.
            c.V0 = mem.ReadU32(c.V1 + 8u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
            c.V1 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 32748u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 32748u, c.V1);
            c.A0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 + 23472u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 23472u, c.A0);
            c.At = 0x80150000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 25328u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25328u, c.V0);
            c.At = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The current index at 0x80147FF0 is replaced in both branches before the callback
            // runs, so the callback already sees the new index. The callback pointer at 0x80145BB0
            // is called only when it is non-zero.
            if (c.A0 == 0)
            {
                mem.WriteU32(c.At + 32752u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 32752u, c.V1);
            }
            else
            {
                mem.WriteU32(c.At + 32752u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 32752u, c.V1);
                c.RA = 0x801091B8u;
                Dispatcher.Call(c, m, c.A0);
            }
            c.At = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The word at 0x80147FE0 is cleared after any callback has returned.
            mem.WriteU32(c.At + 32736u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 32736u, 0u);
            c.RA = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __t9 = c.SP;
            c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, __t9);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B6)]
        public static void DsReadyCallback(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B6];
            if (hook != null) { hook(c, m); return; }
            DsReadyCallback_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DsReadyCallback_Orig(CpuContext c, IMemory m)
        {
            // The whole body is delegated to LibDs.DsReadyCallback with the same context and
            // memory.
            LibDs.DsReadyCallback(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B7)]
        public static void DsDataCallback(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B7];
            if (hook != null) { hook(c, m); return; }
            DsDataCallback_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DsDataCallback_Orig(CpuContext c, IMemory m)
        {
            // The whole body is delegated to LibDs.DsDataCallback.
            LibDs.DsDataCallback(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B8)]
        public static void StSetMask(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B8];
            if (hook != null) { hook(c, m); return; }
            StSetMask_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StSetMask_Orig(CpuContext c, IMemory m)
        {
            // The whole body is delegated to LibCdStream.StSetMask.
            LibCdStream.StSetMask(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9B9)]
        public static void _read_sync(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9B9];
            if (hook != null) { hook(c, m); return; }
            _read_sync_Orig(c, m);
        }

        /// <summary>
        /// Passes the word stored at 0x8013D5A8 to CdSyncCallback as A0, then zeroes the word at
        /// 0x8013D5A4. S0 and RA are saved in a 24-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _read_sync_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint __t1 = c.SP;
            c.SP = c.SP - 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __t1);
            mem.WriteU32(c.SP + 16u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 0x80140000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint __t1p = c.S0;
            c.S0 = c.S0 - 10840u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-10840), c.S0, __t1p);
            mem.WriteU32(c.SP + 20u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.A0 = mem.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            uint __t2 = c.S0;
            // S0 is lowered to 0x8013D580 before the call. As a saved register it is expected to
            // come back unchanged, so S0+36 below addresses 0x8013D5A4, the word four bytes before
            // the one just read.
            c.S0 = c.S0 - 40u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-40), c.S0, __t2);
            c.RA = 0x80109248u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CdSyncCallback(c, m);
            mem.WriteU32(c.S0 + 36u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36u, 0u);
            c.RA = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __t5 = c.SP;
            c.SP = c.SP + 24u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, __t5);
        }

        /// <summary>
        /// Hook wrapper for slot 0x9BA; a registered hook fully replaces _read_int_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x9BA)]
        public static void _read_int(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[0x9BA];
            if (hook != null) { hook(c, m); return; }
            _read_int_Orig(c, m);
        }
    }
}
