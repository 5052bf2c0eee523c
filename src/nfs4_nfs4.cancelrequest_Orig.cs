/*
 * Manages requests held in guest memory, each reached through a pointer whose words at +8, +12,
 * +16, +20, +24, +28, +32 and +40 carry a running total, a state word, arguments for the FILE_
 * calls and a pending result. The read callback adds each completed count to the request, then
 * either starts the next FILE_read at advanced positions or calls FILE_close. The close callback
 * sends the request to cancelrequest when +12 is nonzero and to finishrequest otherwise. Those two
 * methods may append the request with queueadd to one of two queues at fixed addresses 8 bytes
 * apart. Each method saves the registers it changes on the guest stack and restores them before
 * returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes a request pointer in A0. Only a request whose word at +12 is exactly 1 is changed:
        /// that word becomes 2, purgememadr may run, and the request is appended to a queue. Any
        /// other state leaves the request untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void cancelrequest_Orig(CpuContext c, IMemory m)
        {
            unsafe
            {
                PSMemory mb = (PSMemory)m;
                uint old_sp = c.SP;
                c.SP -= 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, old_sp); }
                mb.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
                // S0 keeps the request across purgememadr and queueadd, because A0 is reused for
                // SR and for call arguments. The caller's S0 was stored first, so it is restored
                // at exit.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                mb.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
                c.A0 = c.SR;
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                // -1026 is 0xFFFFFBFD, so the AND clears bits 0 and 10 of SR. Bit 0 is the R3000
                // current interrupt-enable bit. The SR from before the change stays in A0 so it
                // can be put back afterwards.
                c.At = unchecked((uint)-1026);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                uint old_sr = c.A0;
                uint old_at = c.At;
                uint result = c.T0 = old_sr & old_at;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 4, 1, result, old_sr, old_at); }
                c.SR = c.T0;
                c.V1 = mb.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 12, c.V1); }
                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // The read of +12 and the write of 2 sit between masking SR and restoring it, so
                // the test-and-set runs with interrupts disabled. V0 gets 2 on both paths, but
                // only a state of 1 stores it: 1 becomes 2, while 0 or 3 stays as it is.
                if (c.V1 != c.A1)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mb.WriteU32(c.S0 + 12, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                }
                // SR is restored from the copy taken before masking, so every bit that was set on
                // entry is set again, including bit 0.
                c.SR = c.A0;
                // Repeats the test with V1 and A1, which have not changed since the first test.
                // The rest therefore runs only for a request that was just moved from 1 to 2.
                if (c.V1 == c.A1)
                {
                    c.A0 = mb.ReadU32(c.S0 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 16, c.A0); }
                    uint a0_before = c.A0;
                    c.V0 = c.A0 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 4, 2, c.V0, a0_before); }
                    // purgememadr gets the word at +16 in A0 only when that word is 2 or more as
                    // unsigned. Values 0 and 1 skip the call, while 0xffffffff counts as large and
                    // is passed on.
                    if (c.V0 == 0)
                    {
                        c.RA = 2148473328u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        purgememadr(c, m);
                    }
                    // The queue address is the loaded upper half minus 3672. finishrequest
                    // subtracts 3664 instead, so the two methods append to addresses 8 bytes
                    // apart.
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint a0_base = c.A0;
                    c.A0 = c.A0 - 3672;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -3672, c.A0, a0_base); }
                    // The first byte of the request is read and written back as a whole word,
                    // which keeps that byte and zeroes the other three. In little-endian order,
                    // bytes 05 AA BB CC become 05 00 00 00. The word at +24 is cleared before
                    // queueing.
                    c.V0 = mb.ReadU8(c.S0 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    mb.WriteU32(c.S0 + 24, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 24, 0u); }
                    mb.WriteU32(c.S0 + 0, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0, c.V0); }
                    c.RA = 2148473356u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // queueadd receives the queue in A0 and the request in A1.
                    queueadd(c, m);
                }
                c.RA = mb.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
                c.S0 = mb.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
                uint frame_sp = c.SP;
                c.SP += 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, frame_sp); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2005)]
        public static void finishrequest(CpuContext c, IMemory m)
        {
            // The slot is read once. A non-null hook runs in place of finishrequest_Orig, and the
            // method then returns without running the body.
            if(__HookSlots[2005] is { } _hook)
            {
                _hook(c, m);
                return;
            }
            finishrequest_Orig(c, m);
        }

        /// <summary>
        /// Clears +24 of the request in A0 on both paths. The request is queued only when its word
        /// at +20 is nonzero; otherwise nothing else changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void finishrequest_Orig(CpuContext c, IMemory m)
        {
            unsafe
            {
                PSMemory mb = (PSMemory)m;
                uint old_sp = c.SP;
                c.SP -= 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, old_sp); }
                // The request is moved to A1 at once because A0 is needed for the queue address,
                // and A1 is queueadd's second argument.
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                mb.WriteU32(c.SP + 16, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
                c.V0 = mb.ReadU32(c.A1 + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 20, c.V0); }
                if (c.V0 == 0)
                {
                    mb.WriteU32(c.A1 + 24, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 24, 0u); }
                }
                else
                {
                    mb.WriteU32(c.A1 + 24, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 24, 0u); }
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    uint a0_base = c.A0;
                    c.A0 = c.A0 - 3664;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -3664, c.A0, a0_base); }
                    c.RA = 2148473416u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    queueadd(c, m);
                }
                c.RA = mb.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
                uint frame_sp = c.SP;
                c.SP += 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, frame_sp); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2006)]
        public static void loadfileclosecallback(CpuContext c, IMemory m)
        {
            // Slot 2006 works the same way: a registered hook replaces the close callback and its
            // body is skipped.
            if(__HookSlots[2006] is { } _hook)
            {
                _hook(c, m);
                return;
            }
            loadfileclosecallback_Orig(c, m);
        }

        /// <summary>
        /// Takes the request in A2, not A0. It completes the operation named by the request's word
        /// at +24, then picks cancelrequest or finishrequest from +12. The result of
        /// FILE_completeop is not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void loadfileclosecallback_Orig(CpuContext c, IMemory m)
        {
            unsafe
            {
                PSMemory mb = (PSMemory)m;
                uint old_sp = c.SP;
                // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24.
                c.SP -= 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old_sp); }
                mb.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
                c.S0 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
                mb.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
                mb.WriteU32(c.SP + 20, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
                c.A0 = mb.ReadU32(c.S0 + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 24, c.A0); }
                // S1 holds the same pointer as S0. The finish path takes it from S1 and the cancel
                // path from S0, so both must survive FILE_completeop.
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                c.RA = 2148473464u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FILE_completeop(c, m);
                // +12 is read after FILE_completeop returns, so a value written there during that
                // call decides the branch.
                c.V0 = mb.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 12, c.V0); }
                if (c.V0 != 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 2148473488u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    cancelrequest(c, m);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 2148473504u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    finishrequest(c, m);
                }
                c.RA = mb.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
                c.S1 = mb.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
                c.S0 = mb.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
                uint frame_sp = c.SP;
                c.SP += 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, frame_sp); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2007)]
        public static void loadfilereadcallback(CpuContext c, IMemory m)
        {
            // Slot 2007 follows the same pattern, with a registered hook running instead of the
            // read callback body.
            if(__HookSlots[2007] is { } _hook)
            {
                _hook(c, m);
                return;
            }
            loadfilereadcallback_Orig(c, m);
        }

        /// <summary>
        /// Takes the request in A2. The count returned by FILE_completeop for the operation at +24
        /// is added to the total at +8. The method then closes the file or issues the next read. A
        /// nonzero result from either call is stored at +24 and reported through FILE_callbackop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void loadfilereadcallback_Orig(CpuContext c, IMemory m)
        {
            unsafe
            {
                PSMemory mb = (PSMemory)m;
                uint old_sp = c.SP;
                c.SP -= 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, old_sp); }
                // S0 and RA go to +24 and +28 because +16 and +20 are the outgoing stack slots for
                // FILE_read's fifth and sixth arguments, and must not be overwritten by the saves.
                mb.WriteU32(c.SP + 24, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
                c.S0 = c.A2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
                mb.WriteU32(c.SP + 28, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
                c.A0 = mb.ReadU32(c.S0 + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 24, c.A0); }
                c.RA = 2148473552u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FILE_completeop(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                c.V0 = mb.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 8, c.V0); }
                // The limit word at GP+6492 stays in A3 until both calls, so FILE_close and
                // FILE_read each receive it as their fourth argument.
                c.A3 = mb.ReadU32(c.GP + 6492);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.GP + 6492, c.A3); }
                // With a total of 8192 at +8 and a result of 2048, 10240 is stored. The total is
                // updated even when the file is closed next.
                uint total_before = c.V0;
                uint bytes_done = c.A0;
                c.V0 = total_before + bytes_done;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, total_before, bytes_done); }
                mb.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
                uint done_value = c.A0;
                uint limit_value = c.A3;
                // The comparison is signed, so a negative result also closes the file. With a
                // limit of 2048, a result of 1000 closes, while 2048 reads on unless +12 is
                // nonzero.
                c.V0 = (int)done_value < (int)limit_value ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 7, c.V0, done_value, limit_value); }
                bool close_file;
                if (c.V0 != 0)
                {
                    // A1 is 99 on both paths. FILE_close gets it as its second argument; the read
                    // path overwrites A1 and passes 99 on the stack instead.
                    c.A1 = 99u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    close_file = true;
                }
                else
                {
                    c.A1 = 99u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.V0 = mb.ReadU32(c.S0 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 12, c.V0); }
                    close_file = c.V0 != 0;
                }
                bool report_error;
                if (close_file)
                {
                    c.A0 = mb.ReadU32(c.S0 + 28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                    c.RA = 2148473612u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    FILE_close(c, m);
                    // +24 is what both callbacks hand to FILE_completeop, so storing the new
                    // result here sets the value the next completion uses.
                    mb.WriteU32(c.S0 + 24, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 24, c.V0); }
                    report_error = c.V0 != 0;
                    if (report_error)
                    {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        // FILE_callbackop gets the nonzero result in A0 and a fixed address in A1.
                        // Close and read use different offsets, 6744 and 6836, from the same base.
                        c.A1 = 2148466688u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        uint a1_base = c.A1;
                        c.A1 = c.A1 + 6744;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 6744, c.A1, a1_base); }
                    }
                }
                else
                {
                    c.V0 = mb.ReadU32(c.S0 + 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 32, c.V0); }
                    c.V1 = mb.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 40, c.V1); }
                    // The words at +32 and +40 both advance by the completed count, so FILE_read
                    // continues right after the data just received. Example: 4096 plus 2048 gives
                    // 6144.
                    uint offset_before = c.V0;
                    uint offset_step = c.A0;
                    c.V0 = offset_before + offset_step;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, offset_before, offset_step); }
                    uint address_before = c.V1;
                    uint address_step = c.A0;
                    c.V1 = address_before + address_step;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, address_before, address_step); }
                    mb.WriteU32(c.S0 + 32, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 32, c.V0); }
                    c.V0 = 99u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mb.WriteU32(c.S0 + 40, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 40, c.V1); }
                    // These slots carry 99 and the request as FILE_read's fifth and sixth
                    // arguments.
                    mb.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
                    mb.WriteU32(c.SP + 20, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 20, c.S0); }
                    c.A0 = mb.ReadU32(c.S0 + 28);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
                    c.A1 = mb.ReadU32(c.S0 + 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 32, c.A1); }
                    c.A2 = mb.ReadU32(c.S0 + 40);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 40, c.A2); }
                    c.RA = 2148473692u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    FILE_read(c, m);
                    mb.WriteU32(c.S0 + 24, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 24, c.V0); }
                    report_error = c.V0 != 0;
                    if (report_error)
                    {
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        c.A1 = 2148466688u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        uint a1_base = c.A1;
                        c.A1 = c.A1 + 6836;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 6836, c.A1, a1_base); }
                    }
                }
                // A zero result skips the callback and leaves +24 at 0.
                if (report_error)
                {
                    c.RA = 2148473720u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    FILE_callbackop(c, m);
                }
                c.RA = mb.ReadU32(c.SP + 28);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
                c.S0 = mb.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
                uint frame_sp = c.SP;
                c.SP += 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, frame_sp); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2008)]
        public static void loadfilesizecallback(CpuContext c, IMemory m)
        {
            // Slot 2008 follows the same pattern, with a registered hook running instead of the
            // size callback's original body.
            if(__HookSlots[2008] is { } _hook)
            {
                _hook(c, m);
                return;
            }
            loadfilesizecallback_Orig(c, m);
        }
    }

}
