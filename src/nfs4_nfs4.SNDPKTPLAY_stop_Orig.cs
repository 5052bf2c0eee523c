/*
 * Stops and destroys packet-play instances held in a table of record pointers indexed by the A0
 * argument, working on emulated CPU registers in CpuContext and emulated memory behind IMemory.
 * Both _Orig methods first test a signed byte at a fixed address; when it is zero they return
 * 4294967286 (−10 as a signed value) in V0 and do nothing else, otherwise they return 0. Stop
 * looks up the record, wraps its work between iSNDenteraudio and iSNDleaveaudio, stops and purges
 * it, may run a callback stored in the record, and writes 4294967295 over the record's first word.
 * Destroy passes the index to iSNDplatformpacketplaydestroy and then zeroes its table slot. Each
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and the public entry
 * points let a delegate in __HookSlots replace the _Orig body.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the table index in A0 and keeps it in S1; S0 later holds the record pointer. A
        /// 32-byte frame saves S0, S1 and RA at SP+16, +20 and +24, and both paths restore them
        /// before the frame is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_stop_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint prev;
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The byte is sign-extended, so any nonzero value takes the active path, including one
            // with its top bit set; only zero returns early.
            c.V0 = (uint)unchecked ((sbyte)(p.ReadU8(c.V0 - 29736u)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked ((short)(-32)), c.SP, c.SP + 32u);
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, c.S1);
            p.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            if (c.V0 == 0u)
            {
                // S0 is saved on this path too, so the shared epilogue's restore reads back the
                // value it had on entry.
                p.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                p.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.V1 = 2148859904u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = c.V1 + 4294940848u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)(4294940848u)), c.V1, c.V1 - 4294940848u);
                // The entry address is base + index*4; for example, index 3 reads the word 12
                // bytes past the base built by the two preceding steps.
                c.V0 = c.S1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 17, 2, c.V0, c.S1);
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                c.S0 = p.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(16, c.V0, c.S0);
                // RA is overwritten with a return address before each call, which is why the
                // caller's RA was saved on the stack first.
                c.RA = 2148547320u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                iSNDenteraudio(c, m);
                // The record's first word goes to SNDstop. S0 and S1 are callee-saved, so the
                // record pointer and index survive these calls.
                c.A0 = p.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0, c.A0);
                c.RA = 2148547332u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                SNDstop(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 17, c.A0);
                // A2 becomes 2147418112 | 65535 = 2147483647, the largest signed 32-bit value.
                // With A1 = 0, purge receives the index, 0 and 2147483647.
                c.A2 = 2147418112u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(6, c.A2);
                prev = c.A2;
                c.A2 = c.A2 | 65535u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(6, 6, unchecked((ushort)(65535)), c.A2, prev);
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2148547352u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                SNDPKTPLAY_purge(c, m);
                // The word at record+28 is used as a callback address. When it is zero, no call is
                // made and only the 4294967295 marker is stored.
                c.A1 = p.ReadU32(c.S0 + 28u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.S0 + 28u, c.A1);
                if (c.A1 == 0u)
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Shifting the halfword left by 16 moves its bit 15 into the sign bit, so a
                    // halfword such as 0xFFFF counts as negative and skips the callback.
                    c.V0 = p.ReadU16(c.S0 + 12u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Re-reads and sign-extends the halfword n, then forms n*24 as
                        // ((n*2)+n)*8. For example, n=2 gives 48, so A0 is loaded from
                        // record+48+48 = record+96.
                        c.V1 = p.ReadU16(c.S0 + 12u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
                        prev = c.V1;
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                        c.V0 = c.V0 + c.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 16, c.V0, c.V0 - c.S0, c.S0);
                        c.A0 = p.ReadU32(c.V0 + 48u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.V0 + 48u, c.A0);
                        c.RA = 2148547432u;
                        // Runs the code at the callback address through the dispatcher, with A0 as
                        // its argument. V0 is set again afterwards because the callee may change
                        // it.
                        Dispatcher.Call(c, m, c.A1);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    }
                }
                // All three branches arrive here with V0 = 4294967295, which is written over the
                // record's first word before the audio section is left.
                p.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0, c.V0);
                c.RA = 2148547448u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                iSNDleaveaudio(c, m);
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
            }
            // Shared epilogue for both paths: restores RA, S1 and S0 from the frame and pops it.
            c.RA = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, c.SP - 32u);
        }

        /// <summary>
        /// If a delegate is registered in slot 2362, it runs instead of the _Orig body and fully
        /// replaces destroy.
        /// </summary>
        [HookSlot(2362)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_destroy(CpuContext c, IMemory m)
        {
            var interceptSlot = __HookSlots[2362];
            if (interceptSlot != null)
            {
                interceptSlot(c, m);
                return;
            }
            SNDPKTPLAY_destroy_Orig(c, m);
        }

        /// <summary>
        /// Uses a 24-byte frame with S0 at SP+16 and RA at SP+20. S0 keeps the index from A0 for
        /// use after the platform call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_destroy_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)unchecked ((sbyte)(p.ReadU8(c.V0 - 29736u)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked ((short)(-24)), c.SP, c.SP + 24u);
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            // Both branches save RA, because the shared epilogue always reloads it.
            if (c.V0 == 0u)
            {
                p.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                p.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.RA = 2148547508u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // A0 still holds the index, so the platform destroy receives the same argument
                // this method was given.
                iSNDplatformpacketplaydestroy(c, m);
                c.V1 = 2148859904u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V1 = c.V1 + 4294940848u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)(4294940848u)), c.V1, c.V1 - 4294940848u);
                // Clears the same table entry that stop reads (base + index*4), so later lookups
                // for this index find 0.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                p.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.V0, 0u);
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked ((short)24), c.SP, c.SP - 24u);
        }

        /// <summary>
        /// Same hook pattern using slot 2363; without a delegate, the call falls through to
        /// iSNDpacketget_Orig.
        /// </summary>
        [HookSlot(2363)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpacketget(CpuContext c, IMemory m)
        {
            var interceptSlot = __HookSlots[2363];
            if (interceptSlot != null)
            {
                interceptSlot(c, m);
                return;
            }
            iSNDpacketget_Orig(c, m);
        }

    }
}
