/*
 * Holds three guest routines that run on a shared CpuContext: a sound-stream status query, a
 * string scan that keeps the largest result of a per-character helper, and the hook dispatchers
 * for strrstr and wildcard. Arguments come in A0/A1 and the result goes back in V0. Each routine
 * saves its callee-saved registers and RA in a stack frame in emulated memory and restores them
 * before returning. When Pgxp.CpuTracking is on, every register write is mirrored to PgxpCpu right
 * after it happens. The constant written to RA before each call is the guest return address the
 * callee would see.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Fills the 16-byte status record at A1 for the stream handle in A0 and returns -10, -8 or
        /// 0 in V0. The record is zeroed before any check, so the early-exit paths leave it all
        /// zero. Word 0 is a state code (0, 1, 2 or 3). Words 1 to 3 are request values scaled by
        /// 1000 and divided by a 16-bit value from the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDSTRM_requeststatus_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // PGXP: CPU write-tracking shims (no-op when Pgxp.CpuTracking == false).
            // Prologue:
            var SPposBefore = c.SP;
            // Reserves a 40-byte frame. SP+16 and SP+20 are the scratch pair for the 64-bit
            // helpers, and SP+24 to SP+36 hold S0, S1, S2 and RA.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, SPposBefore); }
            mem.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
            // S2 keeps the record pointer for the whole call, because A1 is reused as a call
            // argument further down.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
            mem.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            // Clears all four record words up front, so every return path leaves a defined record.
            mem.WriteU32(c.S2, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2, 0u); }
            mem.WriteU32(c.S2 + 4u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 4u, 0u); }
            mem.WriteU32(c.S2 + 8u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 8u, 0u); }
            mem.WriteU32(c.S2 + 12u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 12u, 0u); }
            // Reads a global byte flag at a fixed address formed from the upper half loaded into
            // V0 plus a negative offset.
            c.V0 = mem.ReadU8((c.V0) - 29736);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Sign-extends the byte as a signed load would. Only zero versus nonzero matters here.
            c.V0 = (uint)((sbyte)(c.V0));
            // Flag clear: the call returns -10 with the record zeroed and no stream lookup.
            if (c.V0 == 0)
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                c.V0 = unchecked((uint)(-10));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                // -8 is preloaded as the result for a negative handle or an unknown stream.
                c.V0 = unchecked((uint)(-8));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // A negative handle (top bit set) skips everything and returns -8.
                if ((int)c.S0 >= 0) {
                    var origin_ = c.S0;
                    // Only the low byte of the handle is used to find the stream. The full handle
                    // is passed later to find the request.
                    c.A0 = c.S0 & 0xff;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 16, unchecked((ushort)255), c.A0, origin_); }
                    c.RA = 2148438400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    iSNDstreamgetstreamptr(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                    c.V0 = unchecked((uint)(-8));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // A null stream pointer returns -8 without entering or leaving the audio
                    // section.
                    if (c.S1 != 0) {
                        c.RA = 2148438420u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Every path from here goes through iSNDleaveaudio below, so the
                        // enter/leave calls stay paired.
                        iSNDenteraudio(c, m);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 2148438428u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        iSNDstreamgetrequestptr(c, m);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // No request found: state 3 is stored and words 1 to 3 stay zero.
                        if (c.S0 == 0) {
                            mem.WriteU32(c.S2, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                        } else {
                            c.V0 = mem.ReadU32(c.S0 + 8u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8u, c.V0); }
                            // A negative word at request+8 gives state 0 and leaves the timing
                            // words zero.
                            if ((int)c.V0 < 0) {
                                mem.WriteU32(c.S2, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2, 0u); }
                            } else {
                                c.V0 = mem.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1, c.V0); }
                                // State 1 when the stream's first word is not this request, and
                                // state 2 when it is. Each state picks a different 16-bit divisor
                                // from the stream, at +32 or +28.
                                if (c.V0 != c.S0) {
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    mem.WriteU32(c.S2, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                                    c.S1 = mem.ReadU16(c.S1 + 32u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, c.S1 + 32u, c.S1); }
                                    var o1 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, o1); }
                                } else {
                                    // The value 1 is overwritten by 2 before it is stored.
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    c.V0 = 2u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    mem.WriteU32(c.S2, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
                                    c.S1 = mem.ReadU16(c.S1 + 28u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, c.S1 + 28u, c.S1); }
                                    var o0 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, o0); }
                                }
                                c.A1 = mem.ReadU32(c.S0 + 20u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 20u, c.A1); }
                                c.A2 = 1000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                c.RA = 2148438524u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Word 1 is the request word at +20 multiplied by 1000 through a
                                // 64-bit product, then divided by S1.
                                iSNDmulu64(c, m);
                                // The two words iSNDmulu64 leaves in the scratch pair at
                                // SP+16/SP+20 become the A0/A1 operands of iSNDdivu64, with S1 as
                                // the divisor in A2.
                                c.A0 = mem.ReadU32(c.SP + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16u, c.A0); }
                                c.A1 = mem.ReadU32(c.SP + 20u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20u, c.A1); }
                                c.A2 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                                c.RA = 2148438540u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                iSNDdivu64(c, m);
                                var o2 = c.SP;
                                // A0 was overwritten by the scratch load, so it is pointed back at
                                // the scratch pair before the next multiply.
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, o2); }
                                mem.WriteU32(c.S2 + 4u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4u, c.V0); }
                                c.V0 = mem.ReadU32(c.S0 + 24u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24u, c.V0); }
                                c.A1 = mem.ReadU32(c.S0 + 20u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 20u, c.A1); }
                                c.A2 = 1000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                // The difference between the words at +24 and +20 wraps as
                                // unsigned. For example, 5000 minus 2000 gives 3000, which is then
                                // multiplied by 1000 and divided by S1 for word 2.
                                var sub1Lhs = c.V0; var sub1Rhs = c.A1; c.A1 = sub1Lhs - sub1Rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 5, c.A1, sub1Lhs, sub1Rhs); }
                                c.RA = 2148438568u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                iSNDmulu64(c, m);
                                c.A0 = mem.ReadU32(c.SP + 16u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 16u, c.A0); }
                                c.A1 = mem.ReadU32(c.SP + 20u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 20u, c.A1); }
                                c.A2 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                                c.RA = 2148438584u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                iSNDdivu64(c, m);
                                mem.WriteU32(c.S2 + 8u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 8u, c.V0); }
                                c.V1 = mem.ReadU32(c.S0 + 28u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 28u, c.V1); }
                                // Shifts and adds compute x*1000 in 32 bits with no 64-bit helper.
                                // For x=3: 3<<5=96, 96-3=93, 93<<2=372, 372+3=375, 375<<3=3000.
                                // Any x above 4294967 wraps.
                                var sll5Src = c.V1; c.V0 = c.V1 << 5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 5, c.V0, sll5Src); }
                                var sub2Lhs = c.V0;
                                var sub2Rhs = c.V1; c.V0 = sub2Lhs - sub2Rhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, sub2Lhs, sub2Rhs); }
                                var sll2Src = c.V0; c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, sll2Src); }
                                var addLhs = c.V0; var addRhs = c.V1; c.V0 = addLhs + addRhs;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, addLhs, addRhs); }
                                var sll3Src = c.V0; c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, sll3Src); }
                                var dividend = c.V0; var divisor = c.S1;
                                // The unsigned division runs only for a nonzero divisor. LO keeps
                                // its earlier value otherwise, and Bios.Break is raised just
                                // after.
                                if (divisor != 0) { c.LO = dividend / divisor; c.HI = dividend % divisor; }
                                if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 17, c.HI, c.LO, dividend, divisor, false); }
                                if (c.S1 == 0) { Bios.Break(c, m); }
                                // Example: with x=48 and S1=24000, 48000/24000 gives 2 in word 3.
                                c.V0 = c.LO;
                                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                                mem.WriteU32(c.S2 + 12u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 12u, c.V0); }
                            }
                        }
                        c.RA = 2148438656u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        iSNDleaveaudio(c, m);
                        // Once the stream was found, the result is 0 for every state, including
                        // the no-request state 3.
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
            }
            // PGXP: epilogue restore (RA before SP so loads index old frame).
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
            var SPposBefore2 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, SPposBefore2); }
            return;
        }

        /// <summary>
        /// Runs the handler installed in hook slot 1809 instead of strrstr_Orig when one is
        /// present. Otherwise it falls through to strrstr_Orig with the same context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1809)]
        public static void strrstr(CpuContext c, IMemory m)
        {
            // A null slot means no override is installed.
            Action<CpuContext, IMemory> hook = __HookSlots[1809];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            strrstr_Orig(c, m);
        }

        /// <summary>
        /// Calls func_80103F2C with A0 as its first argument once for each character of the
        /// NUL-terminated string at A1. It returns in V0 the largest result as an unsigned value,
        /// or 0 for an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void strrstr_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // PGXP: CPU write-tracking shims (no-op when Pgxp.CpuTracking == false).
            // Prologue:
            var SPposBefore = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, SPposBefore); }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            // S2 keeps the first argument and S0 walks the second string, because A0/A1 are
            // reloaded for every helper call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA); }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            // An empty string (first byte 0) skips the loop, so the result stays 0.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // S1 is the running maximum and starts at 0, so a helper result of 0 never replaces
            // it.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            if (c.V0 != 0)
            {
                do
                {
                    // Interrupts are polled on each pass so long strings do not starve them.
                    Interrupts.Poll(c, m);
                    c.A1 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.RA = 2148438740u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Each call gets the fixed first argument in A0 and the current character,
                    // zero-extended, in A1.
                    func_80103F2C(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    var best = c.S1; var candidate = c.V1;
                    // The comparison is unsigned. Results 5 and 0x80000000 keep 0x80000000, and on
                    // equal results the earlier one stays.
                    c.V0 = (best < candidate) ? 1u : 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 17, 3, c.V0, best, candidate); }
                    if (c.V0 != 0)
                    {
                        c.S1 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
                    }
                    var o2 = c.S0;
                    // The pointer advances one byte, and the loop ends after reading the
                    // terminating NUL.
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, o2); }
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                } while (c.V0 != 0);
            }
            // The maximum goes to V0 before the saved registers are reloaded, since the restore
            // overwrites S1.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA); }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            var SPposBefore4 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, SPposBefore4); }
            return;
        }

        /// <summary>
        /// Dispatches hook slot 1810 the same way strrstr does. An installed handler replaces
        /// wildcard_Orig entirely, and an empty slot runs wildcard_Orig with the unchanged context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1810)]
        public static void wildcard(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1810];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            wildcard_Orig(c, m);
        }

    }
}
