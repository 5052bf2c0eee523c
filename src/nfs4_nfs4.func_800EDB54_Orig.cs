/*
 * Runs translated routines against a CpuContext register file and PSMemory, taking arguments in A0
 * and A1, returning results in V0 and keeping a downward-growing stack frame through SP. Each
 * hookable entry point looks up a delegate in __HookSlots and runs it in place of the _Orig body
 * when one is set. Two routines clear bits of SR around a call to func_800F24D4 and then put SR
 * back, and reservehandle does the same around a scan that claims the first free 76-byte slot in a
 * table. SNDtimeremaining brackets channel queries between iSNDenteraudio and iSNDleaveaudio and
 * returns the largest remaining time it finds, while fixedinverse computes a rounded signed
 * reciprocal.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Builds a 24-byte frame holding RA and S0 and keeps the caller's SR in S0. It then calls
        /// func_800F24D4 with A0 passed through unchanged and A1 = 48. SR is written back from S0
        /// before the saved registers are reloaded, so the cleared bits stay cleared only for the
        /// length of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800EDB54_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 24u;
            // When PGXP tracking is on, each register change is mirrored into PgxpCpu using MIPS
            // register numbers (29 is SP, 31 is RA, 16 is S0), which keeps the tracked model in
            // step with the context.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, s);
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.SR;
            // SR has no tracked origin, so S0's tracked value is invalidated rather than copied.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            // The mask 0xFFFFFBFE clears bits 0 and 10 of SR and keeps every other bit.
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint @as = c.S0;
            uint by = c.At;
            c.T0 = @as & by;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, @as, by);
            c.SR = c.T0;
            c.A1 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA receives the return address the call would have had; the C# call itself returns
            // here normally.
            c.RA = 2148457352u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800F24D4(c, m);
            // SR must be restored from S0 before S0 is reloaded from the frame, or the caller's SR
            // would be lost.
            c.SR = c.S0;
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint @do = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, @do);
        }

        // Hookable version of reservehandle
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1925)]
        public static void reservehandle(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1925];
            // A registered hook replaces the original body completely; reservehandle_Orig runs
            // only when slot 1925 is empty.
            if (hook != null) { hook(c, m); return; }
            reservehandle_Orig(c, m);
        }

        // Original non-hookable version of reservehandle
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void reservehandle_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // There is no stack frame here, so A3 carries the caller's SR for the whole routine,
            // and every path writes it back at L0.
            c.A3 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint s = c.A3;
            uint @as = c.At;
            c.T0 = s & @as;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 7, 1, c.T0, s, @as);
            c.SR = c.T0;
            // The base is 0x80140000 - 572. The word at base+4 is the slot count and the word at
            // base+28 points to the slot array.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint by = c.V0;
            c.V0 = c.V0 - 572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-572), c.V0, by);
            c.V1 = b.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
            uint @do, @if, @in, @is, on;
            // A count of zero or less skips the scan and leaves A0 = 0.
            if ((int)c.V1 <= 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                c.A1 = b.ReadU32(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 28u, c.A1);

                // Loop entry.

                while (true)
                {
                    // Polling on each pass lets the runtime deliver pending interrupts during a
                    // long scan.
                    Interrupts.Poll(c, m);
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                    c.V0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    // A zero first word marks a free slot. L1 writes 1 into it, claiming the slot
                    // before SR is restored.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L1;
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    @do = c.A0;
                    // A0 counts the slots already found in use. When it reaches the count, the
                    // loop exits with A0 equal to the count.
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, @do);
                    @if = c.A0;
                    @in = c.A2;
                    c.V0 = (uint)(((int)@if < (int)@in) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, @if, @in);
                    if (c.V0 == 0u) break;
                    @is = c.V1;
                    // Slots are 76 bytes apart, so A1 steps to the next slot's first word.
                    c.A1 = c.V1 + 76u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)76, c.A1, @is);

                    // Loop end.

                }
                on = c.V1;
                // A1 is not read again on this path.
                c.A1 = c.V1 + 76u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)76, c.A1, on);
            }
        L0:
            Interrupts.Poll(c, m);
            c.SR = c.A3;
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint @or = c.V0;
            c.V1 = c.V0 - 572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-572), c.V1, @or);
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
            uint acc;
            // A0 equal to the count means every slot was in use, or the count was zero. For
            // example, with 3 slots all marked 1, A0 ends at 3 and L2 returns 0.
            if (c.A0 == c.V0)
            {
                acc = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, acc);
                goto L2;
            }
            uint @add = c.A0;
            // Builds 76*A0 from shifts and adds: 4A0 + A0 = 5A0, times 4 is 20A0, minus A0 is
            // 19A0, and times 4 is 76A0. For A0 = 2 that gives 152, so V0 becomes the array
            // pointer + 152, the same slot L1 just marked.
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, @add);
            uint @and = c.V0;
            uint cue = c.A0;
            c.V0 = @and + cue;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, @and, cue);
            uint dir = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dir);
            uint emm = c.V0;
            uint emn = c.A0;
            c.V0 = emm - emn;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, emm, emn);
            c.V1 = b.ReadU32(c.V1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 28u, c.V1);
            uint emo = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, emo);
            uint emp = c.V1;
            uint emq = c.V0;
            c.V0 = emp + emq;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, emp, emq);
            // V0 holds a pointer to the claimed slot.
            return;
        L1:
            b.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            goto L0;
        L2:
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Hookable version of func_800EDC4C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1926)]
        public static void func_800EDC4C(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1926];
            if (hook != null) { hook(c, m); return; }
            func_800EDC4C_Orig(c, m);
        }

        // Original non-hookable version of func_800EDC4C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800EDC4C_Orig(CpuContext c, IMemory m)
        {
            // Same shape as func_800EDB54_Orig, but it passes A1 = 76, the same as the slot stride
            // reservehandle uses.
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, s);
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint @as = c.S0;
            uint by = c.At;
            c.T0 = @as & by;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, @as, by);
            c.SR = c.T0;
            c.A1 = 76u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148457600u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800F24D4(c, m);
            c.SR = c.S0;
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint @do = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, @do);
        }

        // Hookable version of SNDtimeremaining
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1927)]
        public static void SNDtimeremaining(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1927];
            if (hook != null) { hook(c, m); return; }
            SNDtimeremaining_Orig(c, m);
        }

        // Original non-hookable version of SNDtimeremaining
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SNDtimeremaining_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads a signed byte flag at 0x80150000 - 29736. A zero flag returns -10 without
            // entering the audio section.
            c.V0 = (uint)(sbyte)b.ReadU8(c.V0 - 29736u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint s = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // The argument moves into S1 so it survives the calls below; S1's old value is saved
            // in the frame first.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 starts at -1024 (0xFFFFFC00) as the floor of a running maximum and is returned
            // unchanged if no key yields a larger time.
            c.S0 = 4294966272u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // Both branches save RA, since L0 reloads it on every exit.
            if (c.V0 != 0u)
            {
                b.WriteU32(c.SP + 32u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            else
            {
                b.WriteU32(c.SP + 32u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
                c.V0 = 4294967286u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L0;
            }
            c.RA = 2148457672u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // From here on, every exit passes through iSNDleaveaudio, so enter and leave stay
            // paired.
            iSNDenteraudio(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148457680u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDgetchan(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // A negative channel from iSNDgetchan leaves the audio section and returns -8.
            if ((int)c.S1 >= 0)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.RA = 2148457700u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDleaveaudio(c, m);
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L0;
            }
            // The word at SP+16 is seeded with -1 and its address goes to iSNDpatchkey in A1 on
            // each pass. The value it holds after that call is what iSNDtimeremaining receives.
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            // Loop entry.

            uint @as, by, @do;
            while (true)
            {
                Interrupts.Poll(c, m);
                @as = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, @as);
                c.RA = 2148457724u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDpatchkey(c, m);
                // A zero result from iSNDpatchkey ends the walk.
                if (c.V0 == 0u) break;
                c.A0 = b.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                c.RA = 2148457744u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                iSNDtimeremaining(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                by = c.S0;
                @do = c.V1;
                // A signed compare keeps the largest time seen. For example, results 30, 120 and
                // 75 leave S0 = 120, and a negative result never replaces -1024 unless it is
                // larger.
                c.V0 = (uint)(((int)by < (int)@do) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, by, @do);
                if (c.V0 == 0u)
                {
                    // A0 is reloaded with the channel in both branches, because the calls
                    // overwrite it.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                }

                // Loop end.

            }
            // Audio is left before the maximum is copied into V0.
            c.RA = 2148457776u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDleaveaudio(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        L0:
            c.RA = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint @if = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, @if);
        }

        // Hookable version of fixedinverse
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1928)]
        public static void fixedinverse(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1928];
            if (hook != null) { hook(c, m); return; }
            fixedinverse_Orig(c, m);
        }

        // Original non-hookable version of fixedinverse
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void fixedinverse_Orig(CpuContext c, IMemory m)
        {
            // Needs no frame or memory; T0 = 0xFFFFFFFF is the dividend.
            c.T0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            uint b = c.A0;
            // T2 is the sign mask, 0 or all ones. XOR with it and then subtracting it gives the
            // magnitude of A0 in T1.
            c.T2 = (uint)((int)c.A0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 4, 31, c.T2, b);
            uint s = c.A0;
            uint @as = c.T2;
            c.T1 = s ^ @as;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 4, 10, c.T1, s, @as);
            uint by = c.T1;
            uint @do = c.T2;
            c.T1 = by - @do;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 9, 10, c.T1, by, @do);
            uint @if = c.T0;
            uint @in = c.T1;
            // Unsigned divide into LO and HI. When T1 is zero the division is skipped, and the
            // result comes from whatever LO and HI already held.
            if (@in != 0u) { c.LO = @if / @in; c.HI = @if % @in; }
            if (Pgxp.CpuTracking) PgxpCpu.Div(8, 9, c.HI, c.LO, @if, @in, false);
            uint @is = c.T1;
            // T3 is half the divisor. A remainder above it sets T4 = 1, rounding the quotient to
            // nearest.
            c.T3 = (uint)((int)c.T1 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 9, 1, c.T3, @is);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint on = c.T3;
            uint @or = c.V1;
            // Example: A0 = 0x10000 gives 0xFFFFFFFF / 65536 = 65535, remainder 65535; half is
            // 32768 < 65535, so the result is 65536. For A0 = 2 the quotient is 0x7FFFFFFF with
            // remainder 1; 1 < 1 is false, so there is no rounding.
            c.T4 = (uint)(on < @or ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(12, 11, 3, c.T4, on, @or);
            uint acc = c.V0;
            uint @add = c.T4;
            c.V0 = acc + @add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, acc, @add);
            uint @and = c.V0;
            uint cue = c.T2;
            // XOR then subtract with T2 reapplies the input's sign, so A0 = -0x10000 returns
            // -65536.
            c.V0 = @and ^ cue;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, @and, cue);
            uint dir = c.V0;
            uint emm = c.T2;
            c.V0 = dir - emm;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, dir, emm);
        }

        // Hookable version of fixedsin
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1929)]
        public static void fixedsin(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> hook = __HookSlots[1929];
            // fixedsin_Orig runs only when hook slot 1929 is empty.
            if (hook != null) { hook(c, m); return; }
            fixedsin_Orig(c, m);
        }
    }
}
