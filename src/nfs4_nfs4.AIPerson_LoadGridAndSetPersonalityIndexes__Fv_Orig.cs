/*
 * Gives each car listed in a pointer table at 0x80110000+3232 a personality slot, working on
 * emulated registers in CpuContext and on emulated memory, and mirroring each register operation
 * to the Pgxp tracker when CpuTracking is on. The grid routine copies, for each car, the word at
 * +1060 of a 180-byte-stride record into the car's field +1260. The pointer routine walks the same
 * table and passes each car with its +1260 value to the personality setter. The setter reduces
 * that value modulo 5, writes it back to +1260 and writes a matching 84-byte-stride table entry to
 * +1264. Both loops read the car count from the word at 0x80140000-9496, and the hook-slot
 * wrappers let a registered delegate replace a routine's body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Copies one word per car from a record array into each car's field +1260, without
        /// touching the stack or calling anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPerson_LoadGridAndSetPersonalityIndexes__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory,
            // since the routine needs its typed reads and writes.
            PSMemory b = (PSMemory)m;
            uint prev;

            c.A3 = 0x80140000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            // A3 holds the car count for the whole loop and is never reloaded here.
            c.A3 = b.ReadU32(c.A3 - 9496u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, c.A3 - 9496u, c.A3);
            }

            // A zero or negative count (signed compare) skips the loop entirely, leaving A0 as 0
            // just as the normal path starts it.
            if ((int)c.A3 <= 0)
            {
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }

                return;
            }

            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            // A2 is the record cursor and A1 the car-pointer cursor; both advance in step, one
            // record and one pointer per car.
            c.A2 = c.V0 + 17572u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 2, (short)17572, c.A2, c.V0);
            }

            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.A1 = c.V0 + 3232u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 2, (short)3232, c.A1, c.V0);
            }

            // Runs at least once once count is positive; Interrupts.Poll lets pending interrupts
            // be serviced during the walk.
            while (true)
            {
                Interrupts.Poll(c, m);

                // The record word is read before A2 moves on, so record i is read at
                // A2+1060+180*i.
                c.V1 = b.ReadU32(c.A2 + 1060u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, (uint)(c.A2 + 1060), c.V1);
                }

                prev = c.A2;
                c.A2 = c.A2 + 180u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, (short)180, c.A2, prev);
                }

                // V0 is the car pointer for slot i, and the copied word lands at that car's +1260,
                // which the pointer routine later reads.
                c.V0 = b.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }

                prev = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)1, c.A0, prev);
                }

                b.WriteU32(c.V0 + 1260u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, (uint)(c.V0 + 1260), c.V1);
                }

                // Signed test of the incremented index against the count; for count 2 the loop
                // runs with A0 becoming 1, then 2, and stops after the second store.
                c.V0 = (uint)((int)c.A0 < (int)c.A3 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 7, c.V0, c.A0, c.A3);
                }

                if (c.V0 == 0)
                {
                    break;
                }

                // The pointer cursor moves only when another pass follows; the step after the loop
                // moves it once more, so A1 ends at base+4*count.
                prev = c.A1;
                c.A1 = c.A1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)4, c.A1, prev);
                }
            }

            prev = c.A1;
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)4, c.A1, prev);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 252: a non-null delegate fully replaces the body and
        /// receives the same context and memory; otherwise the _Orig routine runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(252)]
        public static void AIPerson_SetPersonality__FP8Car_tObji(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[252];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AIPerson_SetPersonality__FP8Car_tObji_Orig(c, m);
        }

        /// <summary>
        /// Takes a car pointer in A0 and a personality value in A1, optionally calls func_800E6714,
        /// then stores the value modulo 5 and a table pointer in the car and calls func_8006FEF8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPerson_SetPersonality__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint a;
            uint prev;
            uint other;
            long product;

            // Opens a 32-byte frame holding S0, S1 and RA, which are restored before return, so
            // callers such as the pointer loop keep their S0/S1 counters across this call.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-32, c.SP, c.SP + 32u);
            }

            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            }

            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }

            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
            }

            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            }

            // Tests bit value 4 of the car's word at +608; when set, the func_800E6714 call is
            // skipped.
            c.V0 = b.ReadU32(c.S1 + 608u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (uint)(c.S1 + 608), c.V0);
            }

            prev = c.V0;
            c.V0 = c.V0 & 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)4, c.V0, prev);
            }

            if (c.V0 != 0)
            {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 5, c.S0);
                }
            }
            else
            {
                // Both branches copy the incoming value into S0 first, so the modulo step below
                // always works on the caller's A1.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 5, c.S0);
                }

                // Arguments for func_800E6714: A0 is the word at car+648 plus 92, and A1 is an
                // 8-byte-stride entry at 0x80110000+17452 indexed by the raw, not yet reduced,
                // value.
                c.A0 = b.ReadU32(c.S1 + 648u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, (uint)(c.S1 + 648), c.A0);
                }

                c.V0 = c.S0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
                }

                c.A1 = 0x80110000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }

                prev = c.A1;
                c.A1 = c.A1 + 17452u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)17452, c.A1, prev);
                }

                prev = c.A1;
                c.A1 = c.V0 + c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 2, 5, c.A1, c.V0, prev);
                }

                prev = c.A0;
                c.A0 = c.A0 + 92u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)92, c.A0, prev);
                }

                // RA is set to the return address the call site would use, so code that inspects
                // RA sees a consistent value.
                c.RA = 0x80069278U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800E6714(c, m);
            }

            // Builds the multiplier 0x66666667 for the signed divide-by-5 below.
            c.V0 = 0x66660000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            prev = c.V0;
            c.V0 = c.V0 | 26215u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, (ushort)26215, c.V0, prev);
            }

            a = c.S0;
            // The full 64-bit signed product is kept; only the high word is used, giving
            // value*0x66666667 >> 32.
            product = (long)(int)a * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(16, 2, c.HI, c.LO, a, c.V0, true);
            }

            // A0 = car+1268 is the first argument later passed to func_8006FEF8.
            c.A0 = c.S1 + 1268u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 17, (short)1268, c.A0, c.S1);
            }

            // V0 is -1 for a negative value and 0 otherwise; subtracting it turns the floored
            // quotient into a truncated one.
            c.V0 = (uint)((int)c.S0 >> 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 16, 31, c.V0, c.S0);
            }

            c.A1 = 0x80110000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            prev = c.A1;
            c.A1 = c.A1 - 6472u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)-6472, c.A1, prev);
            }

            c.A2 = c.HI;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mfhi(6, c.A2, c.HI);
            }

            // HI >> 1 is the floored quotient by 5; for 13 HI is 5, so 2, minus 0 gives 2, and for
            // -7 HI is -3, so -2, minus -1 gives -1.
            c.V1 = (uint)((int)c.A2 >> 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 6, 1, c.V1, c.A2);
            }

            prev = c.V1;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
            }

            // Multiplies the quotient by 5 as (q<<2)+q.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            }

            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            }

            // S0 becomes the truncated remainder: 13-10 = 3 and -7-(-5) = -2, so a negative input
            // gives a negative slot.
            prev = c.S0;
            c.S0 = c.S0 - c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(16, 16, 2, c.S0, prev, c.V0);
            }

            // ((r<<3)-r)<<3 is r*56, indexing a 56-byte-stride table at 0x80110000-6472 that
            // becomes the A1 argument of func_8006FEF8.
            c.V0 = c.S0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 16, 3, c.V0, c.S0);
            }

            prev = c.V0;
            c.V0 = c.V0 - c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 16, c.V0, prev, c.S0);
            }

            prev = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 3, c.V0, prev);
            }

            other = c.A1;
            c.A1 = c.V0 + c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 2, 5, c.A1, c.V0, other);
            }

            // ((r*5)<<2 + r)<<2 is r*84, indexing the table at 0x80110000-7228 whose entry address
            // is stored at +1264.
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }

            prev = c.V0;
            c.V0 = c.V0 + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            prev = c.V0;
            c.V0 = c.V0 + c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
            }

            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            }

            c.V1 = 0x80110000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            prev = c.V1;
            c.V1 = c.V1 - 7228u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, (short)-7228, c.V1, prev);
            }

            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            }

            // The reduced slot overwrites the raw value at +1260, and +1264 gets the pointer for
            // that slot.
            b.WriteU32(c.S1 + 1260u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.S1 + 1260), c.S0);
            }

            b.WriteU32(c.S1 + 1264u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, (uint)(c.S1 + 1264), c.V0);
            }

            c.RA = 0x800692E8U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Called with A0 = car+1268 and A1 = the 56-byte-stride entry; after it returns, RA,
            // S1 and S0 are reloaded from the frame and SP is restored.
            func_8006FEF8(c, m);
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
            }

            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            }

            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            }

            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 253, the same way as slot 252.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(253)]
        public static void AIPerson_SetPersonalityPointers__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[253];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AIPerson_SetPersonalityPointers__Fv_Orig(c, m);
        }

        /// <summary>
        /// Calls the personality setter once per car in the pointer table, passing each car's own
        /// +1260 value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPerson_SetPersonalityPointers__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint prev;
            uint count;

            // S0 and S1 are callee-saved here, so the frame saves the caller's values before they
            // are reused as cursor and counter.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)-32, c.SP, c.SP + 32u);
            }

            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            }

            // S1 counts cars handled and S0 walks the pointer table; both survive each call
            // because the setter saves and restores them.
            c.S1 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }

            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            }

            c.S0 = c.V0 + 3232u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 2, (short)3232, c.S0, c.V0);
            }

            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
            }

            // The count is reloaded from memory on every pass, before any call, so a count of zero
            // or less makes no call at all.
            while (true)
            {
                Interrupts.Poll(c, m);

                c.V0 = 0x80140000U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                c.V0 = b.ReadU32(c.V0 - 9496u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
                }

                count = c.V0;
                c.V0 = (uint)((int)c.S1 < (int)count ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 17, 2, c.V0, c.S1, count);
                }

                if (c.V0 == 0)
                {
                    break;
                }

                // A0 is the car pointer and A1 its current +1260 value, matching the setter's
                // arguments, so the grid copy must run first for the setter to see the copied
                // values.
                c.A0 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0, c.A0);
                }

                prev = c.S0;
                c.S0 = c.S0 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
                }

                c.A1 = b.ReadU32(c.A0 + 1260u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, (uint)(c.A0 + 1260), c.A1);
                }

                prev = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                }

                c.RA = 0x80069344U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // The call goes through the hook wrapper, so a delegate in slot 252 is used for
                // every car.
                AIPerson_SetPersonality__FP8Car_tObji(c, m);
            }

            // Restores RA, S1 and S0 from the frame and pops it, as on entry.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
            }

            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            }

            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            }

            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 254: a registered delegate replaces the call, otherwise
        /// AIPerson_LoadPersonalityData__FP10Udff_tInfo_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(254)]
        public static void AIPerson_LoadPersonalityData__FP10Udff_tInfo(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[254];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            AIPerson_LoadPersonalityData__FP10Udff_tInfo_Orig(c, m);
        }

    }
}
