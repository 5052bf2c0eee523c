/*
 * Routines that poll and update halfword status fields through pointers held in memory, working on
 * a CpuContext register file and PSMemory: arguments arrive in A0–A2, results leave in V0, and a
 * method that calls out saves RA in a 24-byte stack frame. _padClrIntSio0_Orig and
 * _padWaitRXready_Orig both reach their structure through the pointer word at 0x80140000 − 28724
 * and spin on bits at its offset 4, calling Interrupts.Poll on each pass. _padSendAtLoadInfo_Orig
 * dispatches on a state byte in the structure at A0 to one of three routines. Each public wrapper
 * runs a handler from __HookSlots in place of its _Orig body when one is set. Each register and
 * memory update is followed by a matching PgxpCpu call while CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Writes 0xFFFFFF7F to the word at one pointer, waits for bit 0x80 of the halfword at
        /// offset 4 of a second structure to clear, then sets bit 0x10 at offset 10 of that
        /// structure. It returns 1 in V0 on that path, or 0 if chkRC2wait reports nonzero and ends
        /// the wait first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padClrIntSio0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory pm = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                uint NEW_SP = c.SP - (uint)24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), NEW_SP, c.SP);
                c.SP = NEW_SP;
            }
            // Only the upper 16 bits are kept, 0x80140000, and the load below adds −28728, reading
            // the word at 0x80138FC8; that word is a pointer, kept in V1.
            c.V1 = unchecked((uint)(int)2148794368) & 0xFFFF0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = pm.ReadU32(unchecked(c.V1 - 28728));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.V1 - 28728), c.V1);
            // Same base with −28724, so the pointer word four bytes further on, at 0x80138FCC;
            // this is the structure whose status halfwords are polled.
            c.A0 = unchecked((uint)(int)2148794368) & 0xFFFF0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            c.A0 = pm.ReadU32(unchecked(c.A0 - 28724));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.A0 - 28724), c.A0);
            {
                uint NEW_V0 = unchecked((uint)(int)0xffffff7f);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, NEW_V0);
                c.V0 = NEW_V0;
            }
            pm.WriteU32(c.SP + 16, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 16), c.RA);
            // The value stored has every bit set except bit 7 (0x80).
            pm.WriteU32(c.V1, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            // ReadU16 zero-extends the halfword; after masking with 0x80 a nonzero V0 means the
            // bit is still set and the wait loop is entered, otherwise the loop is skipped
            // entirely.
            c.V0 = pm.ReadU16(c.A0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.A0 + 4), c.V0);
            {
                uint NEW_V0 = c.V0;
                uint OLD_V0 = c.V0;
                NEW_V0 &= 0x80;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)128), NEW_V0, OLD_V0);
                c.V0 = NEW_V0;
            }
            bool aborted = false;
            if (c.V0 != 0u) {
                do {
                    // Polled on each pass so pending interrupts are serviced between reads of the
                    // status halfword.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // RA is loaded with the return address before the call, as a jump-and-link
                    // would do; chkRC2wait receives the same c and m and reports through V0.
                    c.RA = unchecked((uint)(int)2148556576);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    chkRC2wait(c, m);
                    // A nonzero result ends the wait at once, with V0 forced to 0 as this method's
                    // result.
                    if (c.V0 != 0u) {
                        {
                            uint NEW_V0_2 = unchecked((uint)(int)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, NEW_V0_2);
                            c.V0 = NEW_V0_2;
                        }
                        aborted = true;
                        break;
                    }
                    {
                        uint NEW_V0_3 = unchecked((uint)(int)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, NEW_V0_3);
                        c.V0 = NEW_V0_3;
                    }
                    // The pointer is fetched again from memory instead of reusing A0, because
                    // chkRC2wait works on the same context and can leave A0 changed.
                    c.V0 = unchecked((uint)(int)2148794368) & 0xFFFF0000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = pm.ReadU32(unchecked(c.V0 - 28724));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.V0 - 28724), c.V0);
                    c.V0 = pm.ReadU16(c.V0 + 4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.V0 + 4), c.V0);
                    {
                        uint NEW_V0 = c.V0;
                        uint OLD_V0 = c.V0;
                        NEW_V0 &= 0x80;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)128), NEW_V0, OLD_V0);
                        c.V0 = NEW_V0;
                    }
                } while (c.V0 != 0u);
            }
            if (!aborted) {
                // Reached when bit 0x80 was clear on the first test or became clear in the loop;
                // the halfword at offset 10 gets bit 0x10 ORed in, e.g. 0x0005 becomes 0x0015, and
                // V0 is set to 1.
                c.A0 = unchecked((uint)(int)2148794368) & 0xFFFF0000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                c.A0 = pm.ReadU32(unchecked(c.A0 - 28724));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(c.A0 - 28724), c.A0);
                c.V1 = pm.ReadU16(c.A0 + 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.A0 + 10), c.V1);
                {
                    uint NEW_V0 = unchecked((uint)(int)1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, NEW_V0);
                    c.V0 = NEW_V0;
                }
                {
                    uint NEW_V1 = c.V1;
                    uint OLD_V1 = c.V1;
                    NEW_V1 |= 0x10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)16), NEW_V1, OLD_V1);
                    c.V1 = NEW_V1;
                }
                pm.WriteU16(c.A0 + 10, unchecked((ushort)c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.A0 + 10), c.V1);
            }
            // Both paths end here: RA is restored from SP+16 and the 24 bytes released, leaving V0
            // as 1 or 0.
            c.RA = pm.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
            {
                uint NEW_SP = c.SP + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), NEW_SP, c.SP);
                c.SP = NEW_SP;
            }
        }

        /// <summary>
        /// If slot 2403 holds a handler it receives the same c and m and _padWaitRXready_Orig is
        /// skipped; otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(2403)]
        public static void _padWaitRXready(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var _hook = __HookSlots[2403];
            if (_hook != null) { _hook(c, m); return; }
            _padWaitRXready_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no stack frame: it loads the pointer at 0x80140000 − 28724 once into
        /// V1 and spins until bit 0x2 of the halfword at V1+4 reads set. No count bounds the wait,
        /// and on return V0 holds 2, the masked bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padWaitRXready_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory pm = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V1 = unchecked((uint)(int)2148794368) & 0xFFFF0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = pm.ReadU32(unchecked(c.V1 - 28724));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.V1 - 28724), c.V1);
            do {
                // Each pass polls interrupts before re-reading the halfword, so interrupt handlers
                // run between reads.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = pm.ReadU16(c.V1 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.V1 + 4), c.V0);
                {
                    uint NEW_V0 = c.V0;
                    uint OLD_V0 = c.V0;
                    NEW_V0 &= 0x2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)2), NEW_V0, OLD_V0);
                    c.V0 = NEW_V0;
                }
            } while (c.V0 == 0u);
        }

        /// <summary>
        /// Slot 2404 handler, when set, replaces func_80105F9C_Orig with the same c and m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(2404)]
        public static void func_80105F9C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var _hook = __HookSlots[2404];
            if (_hook != null) { _hook(c, m); return; }
            func_80105F9C_Orig(c, m);
        }

        /// <summary>
        /// Leaf store: the full word in A1 goes to A0+40 and only the low byte of A2 goes to A0+52,
        /// e.g. A2 = 0x1234 stores 0x34. No stack is used and V0 is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105F9C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory pm = (RecompOne.Runtime.Memory.PSMemory)m;
            pm.WriteU32(c.A0 + 40, c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, unchecked(c.A0 + 40), c.A1);
            pm.WriteU8(c.A0 + 52, unchecked((byte)(int)(c.A2 & 0xFF)));
            // The byte store is reported to PgxpCpu as an invalidation of that address rather than
            // as a tracked word store.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.A0 + 52), c.A2);
        }

        /// <summary>
        /// Slot 2405 handler, when set, runs in place of _padSendAtLoadInfo_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(2405)]
        public static void _padSendAtLoadInfo(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var _hook = __HookSlots[2405];
            if (_hook != null) { _hook(c, m); return; }
            _padSendAtLoadInfo_Orig(c, m);
        }

        /// <summary>
        /// Dispatches on the byte at A0+70: 3 calls func_8010686C with A1 = byte at A0+228, 4 calls
        /// func_801068AC with A1 = byte at A0+71, 2 calls func_80106858, and any other value calls
        /// nothing. A0 reaches each callee unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSendAtLoadInfo_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory pm = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                uint NEW_SP = c.SP - (uint)24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-24), NEW_SP, c.SP);
                c.SP = NEW_SP;
            }
            // RA is saved because every call branch overwrites it with a return address.
            pm.WriteU32(c.SP + 16, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 16), c.RA);
            c.V1 = pm.ReadU8(c.A0 + 70);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            {
                uint NEW_V0 = unchecked((uint)(int)3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, NEW_V0);
                c.V0 = NEW_V0;
            }
            // State 3 is tested before the range split below; V0 is then recomputed as 1, since 3
            // < 4, and is what func_8010686C sees.
            if ((c.V1 == c.V0))
            {
                {
                    uint OLD_V1 = c.V1;
                    uint NEW_V0 = unchecked((int)c.V1) < 4 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)4), NEW_V0, OLD_V1);
                    c.V0 = NEW_V0;
                }
                c.A1 = pm.ReadU8(c.A0 + 228);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                c.RA = unchecked((uint)(int)2148556808);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8010686C(c, m);
            }
            else
            {
                {
                    uint OLD_V1 = c.V1;
                    // Signed compare against 4, but V1 came from ReadU8 and so lies in 0..255,
                    // making this a plain V1 < 4 test.
                    uint NEW_V0 = unchecked((int)c.V1) < 4 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)4), NEW_V0, OLD_V1);
                    c.V0 = NEW_V0;
                }
                // V1 ≥ 4 branch: V0 ends as 4, the 2 written first being replaced, and only V1 ==
                // 4 makes the call; e.g. V1 = 5 makes no call and returns with V0 = 4.
                if (c.V0 == 0u)
                {
                    c.V0 = unchecked((uint)(int)2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = unchecked((uint)(int)4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.A1 = pm.ReadU8(c.A0 + 71);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                        c.RA = unchecked((uint)(int)2148556828);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_801068AC(c, m);
                    }
                }
                else
                {
                    // Here V1 is 0, 1 or 2, since 3 was handled above; only 2 calls func_80106858,
                    // while 0 and 1 return with V0 = 2.
                    c.V0 = unchecked((uint)(int)2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.RA = unchecked((uint)(int)2148556788);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80106858(c, m);
                    }
                }
            }
            // Restores RA and releases the frame on every branch; V0 is whatever the branch or its
            // callee left.
            c.RA = pm.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
            {
                uint NEW_SP = c.SP + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), NEW_SP, c.SP);
                c.SP = NEW_SP;
            }
        }

        /// <summary>
        /// Slot 2406 handler, when set, runs in place of _padRecvAtLoadInfo_Orig, which is
        /// otherwise called with the same c and m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(2406)]
        public static void _padRecvAtLoadInfo(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var _hook = __HookSlots[2406];
            if (_hook != null) { _hook(c, m); return; }
            _padRecvAtLoadInfo_Orig(c, m);
        }
    }
}
