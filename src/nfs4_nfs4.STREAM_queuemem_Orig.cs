/*
 * Queues a memory-backed stream request for the handle in A0, returning the request's first word
 * in V0, or 0 when the handle check fails or no free request exists. It also dispatches
 * STREAM_cancelrequest through hook slot 2244. STREAM_queuemem_Orig passes validatehandle pointers
 * to two frame slots, then calls getfreerequest with the word in the first slot. It fills the
 * request with the A1 base, a length and the A3 value and hands it to queuerequest. With the
 * status register masked, it test-and-sets a word at offset 40 of that same slot value, calling
 * startnextrequest only when the word was clear. Each guest register change is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Guest-register contract: A0 goes unchanged to validatehandle, A1 is a base address, A2 a
        /// length, and A3 a value matched against the first word of records at A1 when A2 is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void   STREAM_queuemem_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint __pgxp_a0;
            uint __pgxp_v0;
            uint __pgxp_s0;
            uint __pgxp_at;
            uint __pgxp_sp;
            __pgxp_sp = c.SP;
            // Opens a 48-byte frame; S0–S4 and RA are stored at SP+24 to SP+44 and reloaded from
            // the same slots before SP is restored, so the caller sees them unchanged.
            c.SP = (uint)(c.SP - 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, __pgxp_sp);
            ram.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            ram.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            ram.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            __pgxp_sp = c.SP;
            // A1 and A2 point at frame words SP+16 and SP+20 for validatehandle; SP+16 is reread
            // after each call rather than kept in a register.
            c.A1 = (uint)(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, __pgxp_sp);
            __pgxp_sp = c.SP;
            c.A2 = (uint)(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 20, c.A2, __pgxp_sp);
            ram.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            ram.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            ram.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // RA gets the guest return address for this call site, so a callee that saves or
            // inspects RA sees the expected guest value.
            c.RA = 2148523528u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            // A nonzero result from validatehandle ends the call with V0 = 0 and no request taken.
            if (c.V0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.A0 = ram.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                c.RA = 2148523548u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                getfreerequest(c, m);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                // getfreerequest returned 0, so nothing is queued and 0 is returned.
                if (c.S1 == 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    // A nonzero A2 is used as the length directly; only a zero A2 triggers the
                    // record scan.
                    if (c.S0 != 0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    }
                    else
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // The scan treats memory at A1 as a chain of records whose word at +4 is
                        // the distance to the next record, stopping at the first record whose word
                        // at +0 equals A3.
                        c.V0 = ram.ReadU32(c.S3 + 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0, c.V0);
                        if (c.V0 == c.S2)
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                        }
                        else
                        {
                            c.A0 = c.S3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            while (true)
                            {
                                // Polls interrupts on each pass so pending guest interrupts are
                                // still serviced during a long scan.
                                Interrupts.Poll(c, m);
                                c.V0 = ram.ReadU32(c.A0 + 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                                __pgxp_a0 = c.A0;
                                __pgxp_v0 = c.V0;
                                // Moves A0 to the next record; S0 takes this step only when the
                                // new record does not match, so the step into the match is added
                                // after the loop.
                                c.A0 = (uint)(__pgxp_a0 + __pgxp_v0);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __pgxp_a0, __pgxp_v0);
                                c.V1 = ram.ReadU32(c.A0 + 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0, c.V1);
                                if (c.V1 == c.S2)
                                {
                                    break;
                                }
                                __pgxp_s0 = c.S0;
                                __pgxp_v0 = c.V0;
                                c.S0 = (uint)(__pgxp_s0 + __pgxp_v0);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __pgxp_s0, __pgxp_v0);
                            }
                            __pgxp_s0 = c.S0;
                            __pgxp_v0 = c.V0;
                            c.S0 = (uint)(__pgxp_s0 + __pgxp_v0);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __pgxp_s0, __pgxp_v0);
                        }
                        // Adds the matched record's own size, turning its start offset into its
                        // end offset. Example: sizes 8, 12, 16 with the third matching leaves S0 =
                        // 8 from the loop, 20 after the step that follows it, and 36 here; a match
                        // at the first record gives just that record's size.
                        c.V0 = ram.ReadU32(c.A0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                        __pgxp_s0 = c.S0;
                        __pgxp_v0 = c.V0;
                        c.S0 = (uint)(__pgxp_s0 + __pgxp_v0);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __pgxp_s0, __pgxp_v0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.A0 = ram.ReadU32(c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                    // Request fields: +16 is set to 1, +84 the base, +88 the length, +92 the
                    // matched value; S4 keeps the 1 for reuse as the flag written below.
                    c.S4 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    ram.WriteU32(c.S1 + 16, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 16, c.S4);
                    ram.WriteU32(c.S1 + 84, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S1 + 84, c.S3);
                    ram.WriteU32(c.S1 + 88, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 88, c.S0);
                    ram.WriteU32(c.S1 + 92, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 92, c.S2);
                    c.RA = 2148523656u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    queuerequest(c, m);
                    // Saves SR in A0 and writes it back with bit 0, the current interrupt-enable
                    // bit, and bit 10 cleared, so the check-and-set of the word at offset 40 runs
                    // uninterrupted before SR is restored.
                    c.A0 = c.SR;
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.At = 4294966270u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    __pgxp_a0 = c.A0;
                    __pgxp_at = c.At;
                    c.T0 = (uint)(__pgxp_a0 & __pgxp_at);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 4, 1, c.T0, __pgxp_a0, __pgxp_at);
                    c.SR = c.T0;
                    c.V0 = ram.ReadU32(c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
                    c.V1 = ram.ReadU32(c.V0 + 40);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 40, c.V1);
                    // Test-and-set: only a zero word becomes 1, and V1 keeps the old value for the
                    // decision after SR is restored.
                    if (c.V1 == 0)
                    {
                        ram.WriteU32(c.V0 + 40, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 40, c.S4);
                    }
                    c.SR = c.A0;
                    // startnextrequest runs, with A1 = 0, only when the offset-40 word was clear
                    // before this call; otherwise the request has only been passed to
                    // queuerequest.
                    if (c.V1 == 0)
                    {
                        c.A0 = ram.ReadU32(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.RA = 2148523740u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        startnextrequest(c, m);
                    }
                    // Returns the request's first word in V0.
                    c.V0 = ram.ReadU32(c.S1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0, c.V0);
                }
            }
            // Every path, including both early zero returns, reaches this reload of the saved
            // registers.
            c.RA = ram.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S4 = ram.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = ram.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ram.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            __pgxp_sp = c.SP;
            c.SP = (uint)(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, __pgxp_sp);
        }

        // Full hook over nfs4::STREAM_cancelrequest
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2244)]
        public static void STREAM_cancelrequest(CpuContext c, IMemory m)
        {
            // Slot 2244 is read on each call, so setting or clearing a hook takes effect on the
            // next call; when a hook is present, STREAM_cancelrequest_Orig is not called from
            // here.
            var hook = __HookSlots[2244];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            STREAM_cancelrequest_Orig(c, m);
        }
    }
}
