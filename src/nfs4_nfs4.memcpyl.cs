/*
 * Copies memory blocks in recompiled guest code that runs on a CpuContext register set and
 * PSMemory. memcpyl steps through a block four bytes at a time through geti and puti, and memcpyb
 * copies one byte per iteration. refcpy writes to A0 from A0 minus the backward distance in A1,
 * and chooses memcpyl, memcpyb or memset by that distance. Arguments arrive in A0 to A2 and
 * results leave in V0, while S registers and RA are spilled to a stack frame and restored before
 * return. Each public entry runs a hook from __HookSlots instead of its _Orig body when one is
 * set, and with Pgxp.CpuTracking on, every register or memory step is mirrored to PgxpCpu using
 * guest register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    /// <summary>Recompilation for module "nfs4".</summary>
    public static partial class nfs4_nfs4 {

        /// <summary>memcpyl.</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2100)]
        public static void memcpyl(CpuContext c, IMemory m) {
            // A non-null hook replaces the recompiled body entirely and _Orig is not run, so the
            // hook is responsible for every register and memory effect the caller expects.
            var h = __HookSlots[2100];
            if (h != null) { h(c, m); return; }
            memcpyl_Orig(c, m);
        }

        /// <summary>Original static-recomp body for memcpyl.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void memcpyl_Orig(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            uint SP, t_20, a_4, v_16, t_4, t_0, t_1, a_0;
            SP = c.SP;
            // Adding 4294967256u wraps to SP minus 40, opening a 40-byte frame that the final add
            // of 40 closes; Pgxp receives the same step as immediate 0xffd8, which is -40.
            c.SP = unchecked(c.SP + 4294967256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xffd8), c.SP, SP); }
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The arguments move into saved registers because the calls to geti and puti reuse A0
            // to A2: S0 holds the destination, S2 the source and S1 the remaining count.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            ps.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            ps.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            ps.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            a_4 = c.S0;
            t_20 = c.S1;
            // S3 is the destination end, A0 plus A2, and it becomes the return value in V0; for
            // A0=0x1000 and A2=12 it is 0x100C.
            c.S3 = unchecked(a_4 + t_20);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 16, 17, c.S3, a_4, t_20); }
            ps.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                c.A1 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // Before each helper call, RA is loaded with the return address that the guest
                // call would have left.
                c.RA = 2148490064u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // geti receives the source address and the constant 4, and its V0 is handed
                // directly to puti as the value to write at the destination.
                geti(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.A2 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 2148490080u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                puti(c, m);
                v_16 = c.S0;
                c.S0 = unchecked(c.S0 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)0x4, c.S0, v_16); }
                t_4 = c.S1;
                c.S1 = unchecked(c.S1 - 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)0xfffc), c.S1, t_4); }
                // The signed test ends the loop once the count reaches zero or goes negative, so
                // the body runs at least once and counts are rounded up to a multiple of 4: count
                // 10 goes 10, 6, 2, -2, which is three steps over 12 bytes, and count 0 still does
                // one step.
                if ((int)(c.S1) <= 0) { break; }
                t_0 = c.S2;
                c.S2 = unchecked(c.S2 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)0x4, c.S2, t_0); }
            }
            t_1 = c.S2;
            // The source pointer takes one more step after the loop exits, but S2 is reloaded from
            // the frame right after, so this value never reaches the caller.
            c.S2 = unchecked(c.S2 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)0x4, c.S2, t_1); }
            c.V0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
            // RA and S0 to S3 are reloaded from the offsets they were saved at, so the caller gets
            // its saved registers back unchanged.
            c.RA = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            a_0 = c.SP;
            c.SP = unchecked(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x28, c.SP, a_0); }
        }

        /// <summary>memcpyb.</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2101)]
        public static void memcpyb(CpuContext c, IMemory m) {
            var h = __HookSlots[2101];
            if (h != null) { h(c, m); return; }
            memcpyb_Orig(c, m);
        }

        /// <summary>Original static-recomp body for memcpyb.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void memcpyb_Orig(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            uint v_0, a_1, a_2, a_0;
            // No stack frame is used: A0, A1 and A2 advance in place, and on return A0 and A1
            // point one past the last bytes written and read, with A2 at zero.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU8(c.A1);
                // A byte load gives Pgxp no tracked value, so V0 is invalidated, and the
                // destination memory is invalidated after the store in the same way.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                v_0 = c.A1;
                c.A1 = unchecked(c.A1 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)0x1, c.A1, v_0); }
                a_1 = c.A2;
                c.A2 = unchecked(c.A2 - 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)0xffff), c.A2, a_1); }
                ps.WriteU8(c.A0, (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.V0); }
                // The check comes after the first copy, so a count of N copies N bytes and the
                // count is expected to be at least one.
                if (c.A2 == 0u) {
                    break;
                } else {
                    // Bytes are written in ascending order one at a time, so when the source lies
                    // only a few bytes behind the destination, bytes already written are read
                    // again and the pattern repeats.
                    a_2 = c.A0;
                    c.A0 = unchecked(c.A0 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x1, c.A0, a_2); }
                }
            }
            a_0 = c.A0;
            c.A0 = unchecked(c.A0 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x1, c.A0, a_0); }
        }

        /// <summary>refcpy.</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2102)]
        public static void refcpy(CpuContext c, IMemory m) {
            var h = __HookSlots[2102];
            if (h != null) { h(c, m); return; }
            refcpy_Orig(c, m);
        }

        /// <summary>Original static-recomp body for refcpy.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void refcpy_Orig(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            uint SP, a_1, t_0, t_1, t_4, t_2, t_3, t_7, t_5, t_6, a_0;
            SP = c.SP;
            // 4294967272u wraps to SP minus 24, opening a 24-byte frame that holds S0 at +16 and
            // RA at +20.
            c.SP = unchecked(c.SP + 4294967272u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xffe8), c.SP, SP); }
            a_1 = c.A1;
            // V0 is 1 when the distance in A1 is below 4 as unsigned. With a distance of 4 or
            // more, every 4-byte source range from A0 minus A1 ends at or before the current
            // destination step, so memcpyl is used.
            c.V0 = (uint)(a_1 < 4u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 5, (ushort)0x4, c.V0, a_1); }
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            if (c.V0 == 0u) {
                ps.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                t_6 = c.A0;
                t_3 = c.A1;
                // The source becomes A0 minus the distance, and memcpyl's V0 of destination plus
                // count is returned; for A0=0x2000, A1=8 and A2=16 it copies from 0x1FF8 and
                // returns 0x2010.
                c.A1 = unchecked(t_6 - t_3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 4, 5, c.A1, t_6, t_3); }
                c.RA = 2148490236u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                memcpyl(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            } else {
                ps.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Distances 0, 2 and 3 go to memcpyb, and distance 1, which repeats a single byte,
                // goes to memset.
                if (c.A1 != c.V0) {
                    t_1 = c.A0;
                    t_0 = c.A2;
                    // S0 keeps the end address because memcpyb moves A0 and the result must still
                    // be A0 plus A2.
                    c.S0 = unchecked(t_1 + t_0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 4, 6, c.S0, t_1, t_0); }
                    t_7 = c.A0;
                    t_5 = c.A1;
                    c.A1 = unchecked(t_7 - t_5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 4, 5, c.A1, t_7, t_5); }
                    c.RA = 2148490220u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    memcpyb(c, m);
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                } else {
                    t_4 = c.A0;
                    t_2 = c.A2;
                    c.S0 = unchecked(t_4 + t_2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 4, 6, c.S0, t_4, t_2); }
                    // A1 becomes the byte just before the destination, so memset receives A0, that
                    // byte and the count; with A0=0x3000 and A2=5 it is called with the byte at
                    // 0x2FFF, and 0x3005 is returned.
                    c.A1 = ps.ReadU8(unchecked(c.A0 - 1u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                    c.RA = 2148490204u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    memset(c, m);
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                }
            }
            // RA and S0 are reloaded on every path, because all three branches saved S0 at +16
            // before they split.
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            a_0 = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x18, c.SP, a_0); }
        }

        /// <summary>unrefpack.</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2103)]
        public static void unrefpack(CpuContext c, IMemory m) {
            // Dispatch works as in the other entries: the slot 2103 hook runs if it is registered,
            // and otherwise unrefpack_Orig runs.
            var h = __HookSlots[2103];
            if (h != null) { h(c, m); return; }
            unrefpack_Orig(c, m);
        }
    }
}
