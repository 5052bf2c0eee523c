/*
 * Scans a list of entries from the last index down to the first and, for each entry whose flag bit
 * is set, decides whether to fetch a trigger through the trigger manager. It returns in V0 either
 * the value left by GetTrigger__24AITrigger_TriggerManageriPi or zero. All work runs on MIPS-style
 * registers held in a CpuContext and on memory reached through PSMemory, with fixed global
 * addresses for the tables, counters and state words it reads. On entry it saves the callee-saved
 * registers in a 64-byte stack frame, and every exit goes through RestoreFrame to reload them and
 * pop the frame. When Pgxp.CpuTracking is on, each register or memory change is also reported to
 * PgxpCpu with the register numbers and the value before the change.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes its argument in A0: a pointer whose word at offset 24 is used as an index k into
    /// per-entry arrays. A0 is stored at SP+64 and reloaded inside the loop because the loop reuses
    /// A0. The result comes back in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void CheckForNewTriggers__10AIHigh_Cop_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException for any IMemory that is not a PSMemory.
        PSMemory b = (PSMemory)m;
        // The old SP is kept only so the tracking call can be given the value before the change.
        var __spOrigin68684 = c.SP;
        // Frame layout: offsets 24 through 60 hold S0–S7, FP and RA. Offset 20 holds a per-entry
        // value. The address SP+16 is passed to GetTrigger.
        c.SP -= 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, __spOrigin68684);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __orig68684_2 = c.V0;
        // V1 points at a global block. Its word at offset 4 is a counter tested here and tested
        // again inside the loop against each entry's word at offset 104.
        c.V1 = c.V0 - 3228u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3228, c.V1, __orig68684_2);
        // RA must be saved before any call, since each call site below overwrites it.
        b.WriteU32((uint)(c.SP + 60u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 60u), c.RA);
        b.WriteU32((uint)(c.SP + 56u), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)(c.SP + 56u), c.FP);
        b.WriteU32((uint)(c.SP + 52u), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 52u), c.S7);
        b.WriteU32((uint)(c.SP + 48u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 48u), c.S6);
        b.WriteU32((uint)(c.SP + 44u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 44u), c.S5);
        b.WriteU32((uint)(c.SP + 40u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 40u), c.S4);
        b.WriteU32((uint)(c.SP + 36u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 36u), c.S3);
        b.WriteU32((uint)(c.SP + 32u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 32u), c.S2);
        b.WriteU32((uint)(c.SP + 28u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28u), c.S1);
        b.WriteU32((uint)(c.SP + 24u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24u), c.S0);
        b.WriteU32((uint)(c.SP + 64u), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 64u), c.A0);
        c.V0 = b.ReadU32((uint)(c.V1 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 4u), c.V0);
        var __orig68684_5 = c.V0;
        // If the counter is below 1472 (signed), the scan is skipped and the method returns 0. For
        // example, 1471 gives V0=1 and takes this branch.
        c.V0 = ((int)c.V0 < 1472 ? 1u : 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 1472, c.V0, __orig68684_5);
        if (c.V0 != 0u)
        {
            // Early result: zero, with no entries visited.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the entry count from a global. FP starts at count−1 and counts down to 0. A
            // count of 3 visits indexes 2, 1 and 0. A count of 0 gives FP=−1, so the loop exits at
            // once and the method returns 0.
            c.V0 = b.ReadU32((uint)(c.V0 - 9496u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 9496u), c.V0);
            var __orig68684_19 = c.V0;
            c.FP = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, -1, c.FP, __orig68684_19);
            while (true)
            {
            // Polls interrupts once per entry so pending ones are handled during a long scan.
            Interrupts.Poll(c, m);
            // The loop ends once FP drops below zero, after index 0 has been handled.
            if ((int)c.FP < 0)
            {
                var __orig799932 = c.FP;
                c.V0 = (uint)((uint)(c.FP << 2) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 2, c.V0, __orig799932);
                break;
            }

            var __orig799942 = c.FP;
            c.V0 = (uint)((uint)(c.FP << 2) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 2, c.V0, __orig799942);
            c.A3 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            var __orig799952 = c.A3;
            c.A3 = c.A3 + 3556u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 3556, c.A3, __orig799952);
            var __orig799942_2 = c.V0;
            var __orig569682 = c.A3;
            c.V0 = __orig799942_2 + __orig569682;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __orig799942_2, __orig569682);
            // S5 is the entry pointer, read from the pointer table at 0x80110000+3556 at byte
            // offset FP*4.
            c.S5 = b.ReadU32((uint)(c.V0 + 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.V0 + 0u), c.S5);
            c.V0 = b.ReadU32((uint)(c.S5 + 608u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S5 + 608u), c.V0);
            var __orig6996110 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, __orig6996110);
            // Bit 0 of the entry's word at 608 gates all work. When the bit is clear, the entry is
            // skipped and control goes straight to the FP decrement.
            if (c.V0 == 0u)
            {
                c.A3 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            }
            else
            {
                c.A3 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.V0 = b.ReadU32((uint)(c.S5 + 596u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S5 + 596u), c.V0);
                var __orig907573 = c.A3;
                c.A3 = c.A3 - 9836u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -9836, c.A3, __orig907573);
                var __orig6996144 = c.V0;
                c.V0 = (uint)((uint)(c.V0 << 2) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __orig6996144);
                var __orig9075732 = c.V0;
                var __orig907573_2 = c.A3;
                c.V0 = __orig9075732 + __orig907573_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __orig9075732, __orig907573_2);
                // S0 comes from a second pointer table at 0x80110000−9836, indexed by the entry's
                // word at 596. That same word is later passed as the second argument to
                // CheckForTriggerAtSlice.
                c.S0 = b.ReadU32((uint)(c.V0 + 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.V0 + 0u), c.S0);
                // The first argument is reloaded from the caller's slot because A0 no longer holds
                // it.
                c.A3 = b.ReadU32((uint)(c.SP + 64u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 64u), c.A3);
                var __orig9987110 = c.S0;
                c.V1 = c.S0 + 112u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 112, c.V1, __orig9987110);
                c.A1 = b.ReadU32((uint)(c.S0 + 156u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 156u), c.A1);
                c.V0 = b.ReadU32((uint)(c.A3 + 24u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 + 24u), c.V0);
                c.S2 = b.ReadU32((uint)(c.S0 + 132u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.S0 + 132u), c.S2);
                var __orig9075751 = c.V0;
                // A0 becomes the byte offset k*4, where k is the argument's word at offset 24. It
                // indexes both the int array at S0+112 and the array pointed to by S0's word at
                // 156.
                c.A0 = (uint)((uint)(c.V0 << 2) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, __orig9075751);
                var __orig998715 = c.V1;
                var __orig939856 = c.A0;
                c.V0 = __orig998715 + __orig939856;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, __orig998715, __orig939856);
                c.V1 = b.ReadU32((uint)(c.V1 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 + 8u), c.V1);
                c.V0 = b.ReadU32((uint)(c.V0 + 0u));
                // V0 is the word at S0+112+4k. V1 is the word at S0+120, which selects how the
                // limit A0 is computed below. S2 starts as the word at S0+132.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 0u), c.V0);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                // When the word at S0+120 is nonzero, A0 is simply element k of the array pointed
                // to by S0+156. Otherwise A0 becomes 0 or 1 depending on that element and a call.
                if (c.V1 != 0u)
                {
                    // Element k of S0+112 is saved to SP+20 on both branches. It is read later as
                    // the value compared against A0 and as the flag tested before GetTrigger.
                    b.WriteU32((uint)(c.SP + 20u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20u), c.V0);
                    {
                        var __orig15983675 = c.A2;
                        var __orig15983686 = c.A0;
                        c.V0 = __orig15983675 + __orig15983686;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 4, c.V0, __orig15983675, __orig15983686);
                        c.A0 = b.ReadU32((uint)(c.V0 + 0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.V0 + 0u), c.A0);
                    }
                }
                else
                {
                    b.WriteU32((uint)(c.SP + 20u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20u), c.V0);
                    var __orig15634565 = c.A1;
                    var __orig15634576 = c.A0;
                    c.V0 = __orig15634565 + __orig15634576;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, __orig15634565, __orig15634576);
                    c.V0 = b.ReadU32((uint)(c.V0 + 0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 + 0u), c.V0);
                    // If the array element is zero or negative, A0 is 0 and AICop_NoCopsInArea is
                    // not called.
                    if ((int)c.V0 <= 0)
                    {
                        var __orig1148418 = c.S2;
                        // S2 is doubled on both sub-branches; for example, 0x8000 becomes 0x10000.
                        c.S2 = (uint)((uint)(c.S2 << 1) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 1, c.S2, __orig1148418);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    else
                    {
                        var __orig1269115 = c.S2;
                        c.S2 = (uint)((uint)(c.S2 << 1) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 1, c.S2, __orig1269115);
                        c.V0 = b.ReadU32((uint)(c.S0 + 0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 0u), c.V0);
                        // The first argument is the sign-extended halfword at offset 8 of the
                        // object that S0's first word points to. The second argument is the
                        // constant 0x01F40000.
                        c.A0 = (uint)(short)b.ReadU16((uint)(c.V0 + 8u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V0 + 8u), c.A0);
                        c.A1 = 0x01F40000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        // RA is set to the address just after this call site, matching a jal,
                        // before the call.
                        c.RA = 0x8006623Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AICop_NoCopsInArea__Fii(c, m);
                        // After the call, A0 is 1 when AICop_NoCopsInArea returns nonzero and 0
                        // otherwise. In the else branch, the first assignment is overwritten by
                        // the second.
                        if (c.V0 != 0u)
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                }

                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU32((uint)(c.V0 + 17580u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 + 17580u), c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // When the global word at 0x80110000+17580 equals 2, S2 is forced to 0x10000,
                // replacing whatever came from offset 132.
                if (c.V1 != c.V0)
                {
                    c.A3 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                }
                else
                {
                    c.A3 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.S2 = 0x10000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                }

                {
                    var __orig16444035 = c.A3;
                    // A3 is rebuilt to the same global block that V1 held on entry, because A3 was
                    // reused above.
                    c.A3 = c.A3 - 3228u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -3228, c.A3, __orig16444035);
                }
                c.V1 = b.ReadU32((uint)(c.S0 + 104u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 104u), c.V1);
                c.V0 = b.ReadU32((uint)(c.A3 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 + 4u), c.V0);
                var __orig16588726 = c.V0;
                var __orig16588737 = c.V1;
                c.V0 = __orig16588726 - __orig16588737;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __orig16588726, __orig16588737);
                var __orig16734570 = c.V0;
                c.V0 = ((int)c.V0 < 448 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 448, c.V0, __orig16734570);
                // Work continues only if the global counter minus S0's word at 104 is at least
                // 448. For example, counter 2000 and word 1600 give 400, so the entry is skipped.
                if (c.V0 == 0u)
                {
                    c.A3 = b.ReadU32((uint)(c.SP + 20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 20u), c.A3);
                    var __orig16934667 = c.A3;
                    var __orig16934678 = c.A0;
                    c.V0 = ((int)__orig16934667 < (int)__orig16934678 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, __orig16934667, __orig16934678);
                    // Continues only when the saved SP+20 value is less than A0 (signed). For
                    // example, a saved 0 passes with A0=1 but fails with A0=0.
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32((uint)(c.S5 + 1380u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S5 + 1380u), c.V0);
                        // The step direction comes from the sign of the entry's word at 1380:
                        // negative gives −1, and zero or positive gives +1.
                        if ((int)c.V0 < 0)
                        {
                            c.V1 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }

                        var __orig17111249 = c.V1;
                        c.V0 = (uint)((uint)(c.V1 << 5) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __orig17111249);
                        var __orig1711122510 = c.V0;
                        var __orig1711122511 = c.V1;
                        c.V1 = __orig1711122510 - __orig1711122511;
                        // The step is multiplied by 31 as (step<<5)−step, giving 31 or −31.
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, __orig1711122510, __orig1711122511);
                        if ((int)c.V1 >= 0)
                        {
                            // Forward case: add the entry's signed halfword at offset 8, then wrap
                            // once by subtracting the global limit at 0x80140000−9540 if the sum
                            // reaches it. With limit 200, halfword 190 and step 31, the sum is
                            // 221, which becomes 21.
                            c.V0 = (uint)(short)b.ReadU16((uint)(c.S5 + 8u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S5 + 8u), c.V0);
                            c.A0 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = b.ReadU32((uint)(c.A0 - 9540u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 9540u), c.A0);
                            var __orig1756063 = c.V0;
                            var __orig1756074 = c.V1;
                            c.V1 = __orig1756063 + __orig1756074;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, __orig1756063, __orig1756074);
                            var __orig17560610 = c.V1;
                            var __orig17560611 = c.A0;
                            c.V0 = ((int)__orig17560610 < (int)__orig17560611 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, __orig17560610, __orig17560611);
                            if (c.V0 == 0u)
                            {
                                var __orig17755125 = c.V1;
                                var __orig17755136 = c.A0;
                                c.V1 = __orig17755125 - __orig17755136;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, __orig17755125, __orig17755136);
                            }
                        }
                        else
                        {
                            c.V0 = (uint)(short)b.ReadU16((uint)(c.S5 + 8u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S5 + 8u), c.V0);
                            var __orig1779108 = c.V0;
                            var __orig1779119 = c.V1;
                            c.V1 = __orig1779108 + __orig1779119;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, __orig1779108, __orig1779119);
                            // Backward case: if the sum drops below zero, the limit is added once.
                            // With halfword 10 the sum is −21, which becomes 179 for limit 200.
                            if ((int)c.V1 < 0)
                            {
                                c.V0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = b.ReadU32((uint)(c.V0 - 9540u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 9540u), c.V0);
                                var __orig18356117 = c.V1;
                                var __orig18356128 = c.V0;
                                c.V1 = __orig18356117 + __orig18356128;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __orig18356117, __orig18356128);
                            }
                        }

                        c.A1 = b.ReadU32((uint)(c.S0 + 136u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 136u), c.A1);
                        var __orig18605132 = c.A1;
                        var __orig18605133 = c.V1;
                        c.V0 = ((int)__orig18605132 < (int)__orig18605133 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __orig18605132, __orig18605133);
                        // The new slice always replaces S0's word at 136. S1 gets the smaller and
                        // S4 the larger of the old and new values (signed). For example, old 21
                        // and new 52 give S1=21 and S4=52.
                        if (c.V0 == 0u)
                        {
                            b.WriteU32((uint)(c.S0 + 136u), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 136u), c.V1);
                            c.A0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                            c.S4 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
                        }
                        else
                        {
                            b.WriteU32((uint)(c.S0 + 136u), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 136u), c.V1);
                            c.A0 = c.A1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                            c.S4 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 3, c.S4);
                        }

                        c.S1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                        var __orig19001151 = c.S4;
                        var __orig19001162 = c.S1;
                        c.V0 = __orig19001151 - __orig19001162;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 17, c.V0, __orig19001151, __orig19001162);
                        var __orig19150166 = c.V0;
                        // S7 is 1 only when the span S4−S1 is below 6. A larger span, such as 190
                        // to 21 after a wrap, which gives 169, makes the inner loop exit without
                        // checks.
                        c.S7 = ((int)c.V0 < 6 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(23, 2, 6, c.S7, __orig19150166);
                        var __orig1915016810 = c.S2;
                        c.V0 = (uint)((uint)(c.S2 << 1) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 1, c.V0, __orig1915016810);
                        var __orig19150168102_ = c.V0;
                        var __orig19150168102 = c.S2;
                        c.V0 = __orig19150168102_ + __orig19150168102;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, __orig19150168102_, __orig19150168102);
                        var __orig19150168102_2 = c.V0;
                        c.V0 = (uint)((uint)(c.V0 << 3) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __orig19150168102_2);
                        var __orig19650172 = c.V0;
                        var __orig19150168103 = c.S2;
                        // S6 = 25*S2, built as ((S2*2+S2)*8)+S2. For example, S2=0x10000 gives
                        // 0x190000.
                        c.S6 = __orig19650172 + __orig19150168103;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(22, 2, 18, c.S6, __orig19650172, __orig19150168103);
                        while (true)
                        {
                        // Walks the slices from S1 up to, but not including, S4, one per pass. S1
                        // advances on every path that stays in the loop.
                        Interrupts.Poll(c, m);
                        var __orig228182 = c.S1;
                        var __orig228183 = c.S4;
                        c.V0 = ((int)__orig228182 < (int)__orig228183 ? 1u : 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, __orig228182, __orig228183);
                        if (c.V0 == 0u)
                        {
                            break;
                        }

                        if (c.S7 == 0u)
                        {
                            break;
                        }

                        c.A0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A0 = b.ReadU32((uint)(c.A0 - 10024u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 10024u), c.A0);
                        c.A1 = b.ReadU32((uint)(c.S5 + 596u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S5 + 596u), c.A1);
                        c.A2 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                        c.RA = 0x80066378u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // CheckForTriggerAtSlice receives A0 = the global word at
                        // 0x80140000−10024, A1 = the entry's word at 596 and A2 = the current
                        // slice. Its result is kept in S3, and −1 means no trigger at that slice.
                        CheckForTriggerAtSlice__24AITrigger_TriggerManagerii(c, m);
                        c.S3 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // With no trigger found, the slice is skipped and control goes straight to
                        // the S1 increment at the bottom.
                        if (c.S3 == c.V0)
                        {
                            var __orig22103184 = c.S6;
                            c.A1 = (uint)((uint)(c.S6 << 2) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 22, 2, c.A1, __orig22103184);
                        }
                        else
                        {
                            var __orig21980187 = c.S6;
                            c.A1 = (uint)((uint)(c.S6 << 2) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 22, 2, c.A1, __orig21980187);
                            // A1 = S6*4 = 100*S2. Adding 0xFFFF to negative values before the
                            // arithmetic shift by 16 makes the division by 65536 round toward
                            // zero.
                            if ((int)c.A1 >= 0)
                            {
                                c.V0 = 0x0000FFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0x0u);
                            }
                            else
                            {
                                c.V0 = 0x0000FFFFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0x0u);
                                var __orig19325215 = c.A1;
                                var __orig19325216 = c.V0;
                                c.A1 = __orig19325215 + __orig19325216;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __orig19325215, __orig19325216);
                            }
                            c.V1 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V1 = b.ReadU32((uint)(c.V1 - 7212u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V1 - 7212u), c.V1);
                            c.V0 = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = b.ReadU32((uint)(c.V0 - 7204u));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V0 - 7204u), c.V0);
                            var __orig22000221 = c.V1;
                            var __orig22000222 = c.V0;
                            // Multiplies the global state words at 0x80140000−7212 and −7204 as
                            // signed 32-bit values; only LO is used.
                            long __product22000 = (long)(int)__orig22000221 * (long)(int)__orig22000222;
                            c.LO = (uint)__product22000;
                            c.HI = (uint)(__product22000 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __orig22000221, __orig22000222, true);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            var __orig15216225 = c.A1;
                            // The threshold is S2 = 100*S2/65536, so 0x10000 maps to 100 and
                            // 0x8000 maps to 50.
                            c.S2 = (uint)((int)__orig15216225 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 16, c.S2, __orig15216225);
                            c.V1 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            var __orig22058232 = c.V1;
                            c.V0 = __orig22058232 & 65535u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 65535, c.V0, __orig22058232);
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            // The low 32 bits of the product are stored at −7208, and the low 16
                            // bits replace the word at −7212. This changes the state on every
                            // pass, so later passes see new values.
                            b.WriteU32((uint)(c.At - 7208u), c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.At - 7208u), c.V1);
                            var __orig22441235 = c.V1;
                            c.V1 = (uint)((uint)c.V1 >> (int)(8));
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, __orig22441235);
                            var __orig22961238 = c.V1;
                            c.V1 = (uint)__orig22961238 & 0xFFFFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, __orig22961238);
                            c.At = 0x80140000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            b.WriteU32((uint)(c.At - 7212u), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.At - 7212u), c.V0);
                            var __orig275120241 = c.V1;
                            c.V0 = (uint)((uint)(c.V1 << 1) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __orig275120241);
                            var __orig2751202412 = c.V0;
                            var __orig2751202413 = c.V1;
                            c.V0 = __orig2751202412 + __orig2751202413;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __orig2751202412, __orig2751202413);
                            var __orig27512024122 = c.V0;
                            c.V0 = (uint)((uint)(c.V0 << 3) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __orig27512024122);
                            var __orig2930024276 = c.V0;
                            var __orig29300242767 = c.V1;
                            c.V0 = __orig2930024276 + __orig29300242767;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __orig2930024276, __orig29300242767);
                            var __orig297024286 = c.V0;
                            // S0 = (25*((LO>>8)&0xFFFF))>>14, which always lies in 0..99, since
                            // 65535*25 = 1638375 and 1638375>>14 = 99. For example, a middle field
                            // of 32768 gives 819200>>14 = 50.
                            c.S0 = (uint)((uint)c.V0 >> (int)(14));
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 14, c.S0, __orig297024286);
                            c.RA = 0x800663ECu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // func_8006900C is called with A0 holding the current slice. A zero
                            // result goes on to the threshold test, and a nonzero result moves on
                            // to the next slice.
                            func_8006900C(c, m);
                            if (c.V0 == 0u)
                            {
                                c.A3 = b.ReadU32((uint)(c.SP + 20u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 20u), c.A3);
                                // If the saved SP+20 value is nonzero, this path reaches
                                // GetTrigger whatever the comparison gives.
                                if (c.A3 != 0u)
                                {
                                    var __orig29529296 = c.S0;
                                    var __orig296240306 = c.S2;
                                    c.V0 = ((int)__orig29529296 < (int)__orig296240306 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, __orig29529296, __orig296240306);
                                }
                                else
                                {
                                    var __orig32103307 = c.S0;
                                    var __orig321030307 = c.S2;
                                    c.V0 = ((int)__orig32103307 < (int)__orig321030307 ? 1u : 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, __orig32103307, __orig321030307);
                                    // If S0 ≥ S2, this slice fails the threshold and the loop
                                    // moves to the next one. S2=100 lets every S0 pass, and S2=0
                                    // lets none pass.
                                    if (c.V0 == 0u)
                                    {
                                        var __orig3319321 = c.S1;
                                        c.S1 = c.S1 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __orig3319321);
                                        continue;
                                    }

                                    var __orig33050330 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __orig33050330);
                                }

                                c.A0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = b.ReadU32((uint)(c.A0 - 10024u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A0 - 10024u), c.A0);
                                c.A1 = c.S3;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                                var __orig338240339 = c.SP;
                                c.A2 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, __orig338240339);
                                c.RA = 0x80066420u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // GetTrigger receives the manager word at 0x80140000−10024, the
                                // trigger id in S3 and the address SP+16. The first trigger
                                // fetched ends the whole scan, and V0 is left as GetTrigger set
                                // it.
                                GetTrigger__24AITrigger_TriggerManageriPi(c, m);
                                // The frame must be restored on this early exit too, because the
                                // shared restore at the end is never reached from here.
                                RestoreFrame(c, b);
                                return;
                            }
                        }

                        {
                            var __orig34233343 = c.S1;
                            // Moves to the next slice after a failed check or a nonzero
                            // func_8006900C result.
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, __orig34233343);
                        }
                        }
                    }
                }
            }

            {
                var __orig3434343 = c.FP;
                // Moves to the previous entry; reached for skipped entries and after the inner
                // loop finishes without returning.
                c.FP = c.FP - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, -1, c.FP, __orig3434343);
            }
            }
            // Every entry was visited without fetching a trigger, so the result is 0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Shared exit for both zero-result paths.
        RestoreFrame(c, b);

        // Reloads the registers saved on entry, from the same offsets, and pops the 64-byte frame.
        // V0 is not touched, so the result set before the call survives. It is static, so it
        // captures nothing and uses only its parameters.
        static void RestoreFrame(CpuContext c, PSMemory b)
        {
            c.RA = b.ReadU32((uint)(c.SP + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 60u), c.RA);
            c.FP = b.ReadU32((uint)(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 56u), c.FP);
            c.S7 = b.ReadU32((uint)(c.SP + 52u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 52u), c.S7);
            c.S6 = b.ReadU32((uint)(c.SP + 48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 48u), c.S6);
            c.S5 = b.ReadU32((uint)(c.SP + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 44u), c.S5);
            c.S4 = b.ReadU32((uint)(c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 40u), c.S4);
            c.S3 = b.ReadU32((uint)(c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 36u), c.S3);
            c.S2 = b.ReadU32((uint)(c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 32u), c.S2);
            c.S1 = b.ReadU32((uint)(c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28u), c.S1);
            c.S0 = b.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24u), c.S0);
            {
                var __orig34733474 = c.SP;
                // SP is restored last, because every load above addresses the frame through the
                // current SP.
                c.SP = c.SP + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, __orig34733474);
            }
        }
    }
}
