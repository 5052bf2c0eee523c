/*
 * Routines that work on the emulated CPU context and memory: each reads its arguments from
 * registers A0 to A2, saves the callee-saved registers it uses in a 40-byte frame taken from SP,
 * and returns its result in V0 after restoring them. SNDmastervol_Orig and SND3dpos_Orig both
 * check a byte flag in memory first and return -10 when it is zero. Otherwise they do their work
 * between iSNDenteraudio and iSNDleaveaudio, and each path that enters also leaves. The public
 * puts, SND3dpos and SNDstopall methods first offer the call to a delegate in __HookSlots and run
 * the _Orig body only when that slot is empty. When CpuTracking is set, each register or memory
 * write is mirrored by a matching tracking call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using Recompiled;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Stores the low byte of A0 at base+61 and, for each active entry in a table of 100-byte
        /// records, calls iSNDcalcvol and then iSNDvol with that entry's index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDmastervol_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            uint ___sp_before = c.SP;
            // The frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32; the
            // epilogue reloads them from the same offsets, so the two must stay in step.
            c.SP = (uint)(c.SP - 40);
            if (CpuTracking) { Addi(29, 29, (short)-40, c.SP, ___sp_before); }
            c.V0 = unchecked((uint)(int)(((int)0x8015) << 16));
            if (CpuTracking) { Lui(2, c.V0); }
            p.WriteU32((uint)(c.SP + 16), c.S0);
            if (CpuTracking) { Sw(16, (uint)(c.SP + 16), c.S0); }
            {
                uint ___s = c.V0;
                // S0 becomes the base address 0x80150000 - 29796 = 0x80148B9C, and every field
                // read or written outside the table is an offset from it.
                c.S0 = (uint)(c.V0 - 29796);
                if (CpuTracking) { Addi(16, 2, -29796, c.S0, ___s); }
            }
            p.WriteU32((uint)(c.SP + 32), c.RA);
            if (CpuTracking) { Sw(31, (uint)(c.SP + 32), c.RA); }
            p.WriteU32((uint)(c.SP + 28), c.S3);
            if (CpuTracking) { Sw(19, (uint)(c.SP + 28), c.S3); }
            p.WriteU32((uint)(c.SP + 24), c.S2);
            if (CpuTracking) { Sw(18, (uint)(c.SP + 24), c.S2); }
            p.WriteU32((uint)(c.SP + 20), c.S1);
            if (CpuTracking) { Sw(17, (uint)(c.SP + 20), c.S1); }
            // A zero signed byte at base+60 skips all work and returns -10 (0xfffffff6) without
            // entering audio.
            c.V0 = (uint)(sbyte)p.ReadU8((uint)(c.S0 + 60));
            if (CpuTracking) { Invalidate(2); }
            if (c.V0 == (uint)0)
            {
                c.S2 = c.A0;
                if (CpuTracking) { Move(18, 4, c.S2); }
                {
                    c.V0 = unchecked((uint)0xfffffff6);
                    if (CpuTracking) { Const(2, c.V0); }
                }
            }
            else
            {
                c.S2 = c.A0;
                if (CpuTracking) { Move(18, 4, c.S2); }
                c.S1 = (uint)0;
                if (CpuTracking) { Move(17, 0, c.S1); }
                c.RA = unchecked((uint)0x800195dc); if (CpuTracking) { Const(31, 2148437020u); }
                iSNDenteraudio(c, m);
                // The unsigned byte at base+17 is the number of table entries to visit; when it is
                // zero the loop is skipped, but base+61 is still written.
                c.V0 = (uint)(byte)p.ReadU8((uint)(c.S0 + 17));
                if (CpuTracking) { Invalidate(2); }
                if (c.V0 == (uint)0)
                {
                    // Only the low eight bits of A0 are kept, so A0 = 0x1FF stores 0xFF.
                    p.WriteU8((uint)(c.S0 + 61), (byte)c.S2);
                    if (CpuTracking) { InvalidateMem((uint)(c.S0 + 61), c.S2); }
                }
                else
                {
                    p.WriteU8((uint)(c.S0 + 61), (byte)c.S2);
                    if (CpuTracking) { InvalidateMem((uint)(c.S0 + 61), c.S2); }
                    // S0 is reused for the current entry inside the loop, so the base moves to S3;
                    // S2 holds the current entry's byte offset and S1 its index, and both start at
                    // 0.
                    c.S3 = c.S0;
                    if (CpuTracking) { Move(19, 16, c.S3); }
                    c.S2 = c.S1;
                    if (CpuTracking) { Move(18, 17, c.S2); }
                    for (;;)
                    {
                        Poll(c, m);
                        c.V0 = p.ReadU32((uint)(c.S3 + 148));
                        if (CpuTracking) { Lw(2, (uint)(c.S3 + 148), c.V0); }
                        {
                            uint ___rt = c.V0;
                            uint ___rs = c.S2;
                            // The entry address is the table pointer read from base+148 plus 100
                            // times the index, so index 2 lands at pointer+200; the pointer is
                            // reloaded on each pass.
                            c.S0 = (uint)(___rt + ___rs);
                            if (CpuTracking) { Add(16, 2, 18, c.S0, ___rt, ___rs); }
                        }
                        c.V1 = (uint)(sbyte)p.ReadU8((uint)(c.S0 + 11));
                        if (CpuTracking) { Invalidate(3); }
                        c.V0 = (uint)1;
                        if (CpuTracking) { Const(2, c.V0); }
                        // An entry is processed only when its signed byte at +11 equals 1 and the
                        // word at +0 is non-negative as a signed value.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = p.ReadU32((uint)(c.S0 + 0));
                            if (CpuTracking) { Lw(2, (uint)(c.S0 + 0), c.V0); }
                            if ((int)c.V0 >= 0)
                            {
                                // Both calls take the loop index in A0. A0 is set again before
                                // iSNDvol because iSNDcalcvol may change it, and iSNDvol also gets
                                // the signed byte at entry+45 in A1.
                                c.A0 = c.S1;
                                if (CpuTracking) { Move(4, 17, c.A0); }
                                c.RA = unchecked((uint)0x80019628); if (CpuTracking) { Const(31, 2148437096u); }
                                iSNDcalcvol(c, m);
                                c.A1 = (uint)(sbyte)p.ReadU8((uint)(c.S0 + 45));
                                if (CpuTracking) { Invalidate(5); }
                                c.A0 = c.S1;
                                if (CpuTracking) { Move(4, 17, c.A0); }
                                c.RA = unchecked((uint)0x80019634); if (CpuTracking) { Const(31, 2148437108u); }
                                iSNDvol(c, m);
                            }
                        }
                        // The count at base+17 is read again on every pass and compared, signed,
                        // with the incremented index. With a count of 3, the body runs for indices
                        // 0, 1 and 2 and stops when S1 reaches 3.
                        c.V0 = (uint)(byte)p.ReadU8((uint)(c.S3 + 17));
                        if (CpuTracking) { Invalidate(2); }
                        c.S1 = (uint)(c.S1 + 1);
                        if (CpuTracking) { Addi(17, 17, 1, c.S1, c.S1 - 1); }
                        {
                            uint ___rs = c.S1;
                            uint ___rt = c.V0;
                            c.V0 = ((int)___rs < (int)___rt) ? 1u : 0;
                            if (CpuTracking) { Slt(2, 17, 2, c.V0, c.S1, ___rt); }
                        }
                        if (c.V0 == 0) break;
                        c.S2 = (uint)(c.S2 + 100);
                        if (CpuTracking) { Addi(18, 18, 100, c.S2, c.S2 - 100); }
                    }
                    c.S2 = (uint)(c.S2 + 100);
                    if (CpuTracking) { Addi(18, 18, 100, c.S2, c.S2 - 100); }
                }
                c.RA = unchecked((uint)0x800195ec); if (CpuTracking) { Const(31, 2148437136u); }
                iSNDleaveaudio(c, m);
                // A V0 of 0 marks the path that entered audio; the flag-zero path leaves -10
                // instead.
                c.V0 = (uint)0;
                if (CpuTracking) { Move(2, 0, c.V0); }
            }
            // This epilogue is shared by both outcomes: it restores RA and S0-S3 saved on entry
            // and releases the frame, leaving V0 as the result.
            c.RA = p.ReadU32((uint)(c.SP + 32));
            if (CpuTracking) { Lw(31, (uint)(c.SP + 32), c.RA); }
            c.S3 = p.ReadU32((uint)(c.SP + 28));
            if (CpuTracking) { Lw(19, (uint)(c.SP + 28), c.S3); }
            c.S2 = p.ReadU32((uint)(c.SP + 24));
            if (CpuTracking) { Lw(18, (uint)(c.SP + 24), c.S2); }
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            if (CpuTracking) { Lw(17, (uint)(c.SP + 20), c.S1); }
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            if (CpuTracking) { Lw(16, (uint)(c.SP + 16), c.S0); }
            {
                uint ___sb = c.SP;
                c.SP = (uint)(c.SP + 40);
                if (CpuTracking) { Addi(29, 29, (short)40, c.SP, ___sb); }
            }
            return;
        }

        /// <summary>
        /// When a delegate is registered in hook slot 1798, it runs in place of puts_Orig;
        /// otherwise control falls through to puts_Orig with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1798)]
        public static void puts(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[1798]; if (__s != null) { __s(c, m); return; }
            puts_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void puts_Orig(CpuContext c, IMemory m)
        {
            // T1 is loaded with 0x3f before the transfer so the code at the address in T2 (0xb0)
            // can read it; this method returns straight after Call.
            c.T2 = unchecked((uint)0xb0);
            if (CpuTracking) { Const(10, c.T2); }
            c.T1 = unchecked((uint)0x3f);
            if (CpuTracking) { Const(9, c.T1); }
            Call(c, m, c.T2); return;
        }

        /// <summary>
        /// Uses the same hook-slot dispatch as puts, with slot 1799.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1799)]
        public static void SND3dpos(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[1799]; if (__s != null) { __s(c, m); return; }
            SND3dpos_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SND3dpos_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            c.V0 = unchecked((uint)(int)(((int)0x8015) << 16));
            if (CpuTracking) { Lui(2, c.V0); }
            // The flag byte at 0x80150000 - 29736 is read before the frame is set up; a zero sends
            // control to the else branch, which returns -10.
            c.V0 = (uint)(sbyte)p.ReadU8((uint)(c.V0 - 29736));
            if (CpuTracking) { Invalidate(2); }
            {
                uint ___sp_before = c.SP;
                c.SP = (uint)(c.SP - 40);
                if (CpuTracking) { Addi(29, 29, (short)-40, c.SP, ___sp_before); }
            }
            p.WriteU32((uint)(c.SP + 24), c.S0);
            if (CpuTracking) { Sw(16, (uint)(c.SP + 24), c.S0); }
            // The arguments are kept in saved registers across the calls below: A0 in S0, A1 in S2
            // and A2 in S1.
            c.S0 = c.A0;
            if (CpuTracking) { Move(16, 4, c.S0); }
            p.WriteU32((uint)(c.SP + 32), c.S2);
            if (CpuTracking) { Sw(18, (uint)(c.SP + 32), c.S2); }
            c.S2 = c.A1;
            if (CpuTracking) { Move(18, 5, c.S2); }
            p.WriteU32((uint)(c.SP + 28), c.S1);
            if (CpuTracking) { Sw(17, (uint)(c.SP + 28), c.S1); }
            c.S1 = c.A2;
            if (CpuTracking) { Move(17, 6, c.S1); }
            if (c.V0 != (uint)0)
            {
                p.WriteU32((uint)(c.SP + 36), c.RA);
                if (CpuTracking) { Sw(31, (uint)(c.SP + 36), c.RA); }
                {
                    // A2 is clamped to the range -16384 to 16383, so 20000 becomes 0x3fff (16383),
                    // -20000 becomes -16384 and 100 stays as it is. A1 is cut to its low 16 bits
                    // on both paths, so 0x12345 becomes 0x2345.
                    uint ___rs = c.S1;
                    uint ___imm = (uint)unchecked((int)0x4000);
                    c.V0 = ((int)___rs < (int)___imm) ? 1u : 0;
                    if (CpuTracking) { Slti(2, 17, unchecked((short)0x4000), c.V0, c.S1); }
                }
                if (c.V0 != 0)
                {
                    uint ___s = c.S2;
                    c.S2 = unchecked((uint)(ushort)c.S2);
                    if (CpuTracking) { Andi(18, 18, unchecked((ushort)0xffff), c.S2, ___s); }
                    {
                        uint ___rs = c.S1;
                        uint ___imm = unchecked((uint)-16384);
                        c.V0 = ((int)___rs < (int)___imm) ? 1u : 0;
                        if (CpuTracking) { Slti(2, 17, unchecked((short)-16384), c.V0, c.S1); }
                    }
                    if (c.V0 != 0)
                    {
                        c.S1 = unchecked((uint)(int)-16384);
                        if (CpuTracking) { Const(17, c.S1); }
                    }
                }
                else
                {
                    uint ___s = c.S2;
                    c.S2 = unchecked((uint)(ushort)c.S2);
                    if (CpuTracking) { Andi(18, 18, unchecked((ushort)0xffff), c.S2, ___s); }
                    c.S1 = (uint)0x3fff;
                    if (CpuTracking) { Const(17, c.S1); }
                }
                c.RA = unchecked((uint)0x80019808); if (CpuTracking) { Const(31, 2148437296u); }
                iSNDenteraudio(c, m);
                c.A0 = c.S0;
                if (CpuTracking) { Move(4, 16, c.A0); }
                c.RA = unchecked((uint)0x80019818); if (CpuTracking) { Const(31, 2148437304u); }
                // iSNDgetchan gets the original A0, and its V0 result replaces S0. A negative
                // result skips the loop, and because V0 is later set from S0, the method returns
                // that negative value.
                iSNDgetchan(c, m);
                c.S0 = c.V0;
                if (CpuTracking) { Move(16, 2, c.S0); }
                if ((int)c.S0 < 0)
                {
                    c.V0 = unchecked((uint)-1);
                    if (CpuTracking) { Const(2, c.V0); }
                }
                else
                {
                    c.V0 = unchecked((uint)-1);
                    if (CpuTracking) { Const(2, c.V0); }
                    // The word at SP+16 starts at -1, and its address is passed to iSNDpatchkey on
                    // each pass; after a nonzero return, the value read back from it is what
                    // iSNDplatform3dpos receives in A0.
                    p.WriteU32((uint)(c.SP + 16), c.V0);
                    if (CpuTracking) { Sw(2, (uint)(c.SP + 16), c.V0); }
                    c.A0 = c.S0;
                    if (CpuTracking) { Move(4, 16, c.A0); }
                    for (;;)
                    {
                        Poll(c, m);
                        {
                            uint ___rs = c.SP;
                            c.A1 = (uint)(c.SP + 16);
                            if (CpuTracking) { Addi(5, 29, 16, c.A1, ___rs); }
                        }
                        c.RA = unchecked((uint)0x8001987c); if (CpuTracking) { Const(31, 2148437332u); }
                        // A zero result from iSNDpatchkey ends the loop. Any other result handles
                        // one more item and then calls iSNDpatchkey again, with the channel put
                        // back into A0.
                        iSNDpatchkey(c, m);
                        if (c.V0 == (uint)0)
                        {
                            c.A1 = c.S2;
                            if (CpuTracking) { Move(5, 18, c.A1); }
                            break;
                        }
                        else
                        {
                            c.A1 = c.S2;
                            if (CpuTracking) { Move(5, 18, c.A1); }
                            c.A0 = p.ReadU32((uint)(c.SP + 16));
                            if (CpuTracking) { Lw(4, (uint)(c.SP + 16), c.A0); }
                            c.A2 = c.S1;
                            if (CpuTracking) { Move(6, 17, c.A2); }
                            c.RA = unchecked((uint)0x80019898); if (CpuTracking) { Const(31, 2148437352u); }
                            // Receives the value at SP+16, the 16-bit A1 argument and the clamped
                            // A2 argument.
                            iSNDplatform3dpos(c, m);
                            c.A0 = c.S0;
                            if (CpuTracking) { Move(4, 16, c.A0); }
                        }
                    }
                }
                c.RA = unchecked((uint)0x800198b8); if (CpuTracking) { Const(31, 2148437368u); }
                // This call pairs with iSNDenteraudio above and runs whether or not a channel was
                // found; then the channel number in S0 becomes the return value.
                iSNDleaveaudio(c, m);
                c.V0 = c.S0;
                if (CpuTracking) { Move(2, 16, c.V0); }
            }
            else
            {
                // RA is saved on this path too, so the shared epilogue restores a valid value.
                p.WriteU32((uint)(c.SP + 36), c.RA);
                if (CpuTracking) { Sw(31, (uint)(c.SP + 36), c.RA); }
                c.V0 = unchecked((uint)0xfffffff6);
                if (CpuTracking) { Const(2, c.V0); }
            }
            // Restores RA, S2, S1 and S0 from the offsets used on entry and releases the 40-byte
            // frame.
            c.RA = p.ReadU32((uint)(c.SP + 36));
            if (CpuTracking) { Lw(31, (uint)(c.SP + 36), c.RA); }
            c.S2 = p.ReadU32((uint)(c.SP + 32));
            if (CpuTracking) { Lw(18, (uint)(c.SP + 32), c.S2); }
            c.S1 = p.ReadU32((uint)(c.SP + 28));
            if (CpuTracking) { Lw(17, (uint)(c.SP + 28), c.S1); }
            c.S0 = p.ReadU32((uint)(c.SP + 24));
            if (CpuTracking) { Lw(16, (uint)(c.SP + 24), c.S0); }
            {
                uint ___sb = c.SP;
                c.SP = (uint)(c.SP + 40);
                if (CpuTracking) { Addi(29, 29, (short)40, c.SP, ___sb); }
            }
            return;
        }

        /// <summary>
        /// Uses the same hook-slot dispatch as puts with slot 1800, falling back to
        /// SNDstopall_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1800)]
        public static void SNDstopall(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[1800]; if (__s != null) { __s(c, m); return; }
            SNDstopall_Orig(c, m);
        }
    }
}
