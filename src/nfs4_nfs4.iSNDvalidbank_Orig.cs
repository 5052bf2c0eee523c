/*
 * Each method runs on an emulated MIPS register context and memory: arguments arrive in A0/A1 and
 * the result is left in V0. Every register write is mirrored to PGXP tracking, but only while CPU
 * tracking is on; the numbers passed are MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 6 = A2).
 * iSNDvalidbank_Orig checks an index against a count and a table of 12-byte entries, and
 * iSNDischanreserved_Orig scans a signed-byte list for a value. The public entry points run an
 * installed __HookSlots handler in place of the original body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;
using Modding = RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDvalidbank_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint _rc;
            // A negative index returns -8 (0xFFFFFFF8) before any memory is read.
            if ((int)c.A0 < 0) {
                c.V0 = 0x80090000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = 0xFFFFFFF8u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 0x80090000u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
            _rc = c.V0;
            // V1 becomes 0x80090000 minus 29796, a record base whose offset 12 holds the index
            // limit and offset 152 holds the entry table pointer.
            c.V1 = c.V0 - 29796u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 2, -29796, c.V1, _rc);
            c.V0 = p.ReadU16((uint)((int)c.V1 + 12));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.V1 + 12u, c.V0);
            _rc = c.A0; var _rt = c.V0;
            c.V0 = (uint)((int)_rc < (int)_rt ? 1 : 0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, _rc, _rt);
            // The signed compare fails when A0 >= limit, which returns -8; with a limit of 5,
            // index 5 is rejected and index 4 passes.
            if (c.V0 == 0) {
                _rc = c.A0;
                c.V0 = (uint)(c.A0 << 1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _rc);
                c.V0 = 0xFFFFFFF8u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                return;
            }
            _rc = c.A0;
            c.V0 = (uint)(c.A0 << 1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, _rc);
            _rc = c.V0; _rt = c.A0;
            // A0*2 + A0 gives A0*3, and the shift by 2 below makes it A0*12, the entry stride;
            // index 2 gives byte offset 24 into the table.
            c.V0 = (uint)((int)_rc + (int)_rt);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, _rc, _rt);
            c.V1 = p.ReadU32((uint)((int)c.V1 + 152));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V1 + 152u, c.V1);
            _rc = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, _rc);
            _rc = c.V0;
            _rt = c.V1;
            c.V1 = (uint)((int)_rc + (int)_rt);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, _rc, _rt);
            c.V0 = p.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            // An entry whose first word is zero returns -8.
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFF8u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 0xFFFFFFF8u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            // The byte at entry offset 8 is sign-extended, and any nonzero value returns -18
            // (0xFFFFFFEE).
            c.V1 = (uint)(sbyte)p.ReadU8((uint)((int)c.V1 + 8));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
            if (c.V1 != 0) {
                c.V0 = 0xFFFFFFEEu;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V0 = 0xFFFFFFEEu;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            // Zero is returned only when the index is in range, the entry's first word is nonzero
            // and its byte at offset 8 is zero.
            c.V0 = 0u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modding.HookSlot(2274)]
        public static void iSNDischanreserved(CpuContext c, IMemory m) {
            // If a handler is registered in slot 2274, it runs instead of the original, and the
            // original is skipped.
            Action<CpuContext, IMemory> _h = __HookSlots[2274];
            if (_h != null) { _h(c, m); return; }
            iSNDischanreserved_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDischanreserved_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            uint _rd, _rt;
            // A count in A1 of zero or less returns 0 without reading memory.
            if ((int)c.A1 <= 0) {
                c.V1 = 0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 0, c.V1);
            } else {
                c.V1 = 0;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(3, 0, c.V1);
                c.V0 = 0x80090000u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                uint _rr = c.V0;
                // A2 is the base of a byte array (0x80090000 minus 29616), and V0 holds the
                // address A2 + i of the current element.
                c.A2 = c.V0 - 29616u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(6, 2, -29616, c.A2, _rr);
                _rd = c.V1; _rt = c.A2;
                c.V0 = (uint)((int)_rd + (int)_rt);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 3, 6, c.V0, _rd, _rt);
                while (true) {
                    // Interrupts are polled on every pass, so they are still serviced during a
                    // long scan.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(sbyte)p.ReadU8(c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
                    // The sign-extended byte is compared with all 32 bits of A0, so a stored 0xFF
                    // matches only A0 = 0xFFFFFFFF. With A1 = 3, bytes [4, 7, 2] and A0 = 7, the
                    // match comes at i = 1 and the method returns 1.
                    if (c.V0 == c.A0) {
                        _rd = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, _rd);
                        c.V0 = 1;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        return;
                    }
                    _rt = c.V1;
                    _rd = c.V1 + 1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 1, _rd, _rt);
                    c.V1 = _rd;
                    _rd = c.V1;
                    _rt = c.A1;
                    c.V0 = (uint)((int)_rd < (int)_rt ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 3, 5, c.V0, _rd, _rt);
                    // The loop ends once i reaches A1, so exactly A1 bytes are checked.
                    if (c.V0 == 0) break;
                    _rd = c.V1; _rt = c.A2;
                    c.V0 = (uint)((int)_rd + (int)_rt);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 3, 6, c.V0, _rd, _rt);
                }
                _rd = c.V1; _rt = c.A2;
                c.V0 = (uint)((int)_rd + (int)_rt);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 3, 6, c.V0, _rd, _rt);
            }
            // With no match, V0 is set to 0, which overwrites the address computed just above.
            c.V0 = 0;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modding.HookSlot(2275)]
        public static void iSNDallocchan(CpuContext c, IMemory m) {
            // Like the slot 2274 dispatcher, a registered handler in slot 2275 replaces
            // iSNDallocchan_Orig.
            Action<CpuContext, IMemory> _h = __HookSlots[2275];
            if (_h != null) { _h(c, m); return; }
            iSNDallocchan_Orig(c, m);
        }
    }
}
