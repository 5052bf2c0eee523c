/*
 * Emulated CPU routines act on a CpuContext register file and PSMemory, and each is reached
 * through a public entry that first checks a hook slot (93 to 96) and runs any installed handler
 * in place of the _Orig body. RemoveCloseCops__16AIHigh_BasicPerp walks a counted table of object
 * pointers and measures each eligible object with AIWorld_ApxSplineDistance__FP8Car_tObjT0. For
 * objects within range it writes sign and state words, then makes an indirect call through
 * Dispatcher. AddChaser and RemoveChaser keep a per-type counter at offset 112 and 8-byte records
 * in step: Add increments the counter, stores 5 as the slot's record index, fills record 5 and
 * then calls CheckChaserPosition, while Remove decrements the counter and sets the slot's record
 * fields to uint.MaxValue. When Pgxp.CpuTracking is on, each register or memory operation is
 * paired with a Pgxp call, so tracked values follow the same arithmetic.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Public entry for hook slot 93: if a handler is installed there it runs instead of
        /// RemoveCloseCops__16AIHigh_BasicPerp_Orig, and this wrapper does not call the body
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlotAttribute(93)]
        public static void RemoveCloseCops__16AIHigh_BasicPerp(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[93];
            if (h != null){ h(c, m); return;}
            RemoveCloseCops__16AIHigh_BasicPerp_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveCloseCops__16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory p = (PSMemory) m;
            uint t0;
            uint t1;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            uint t7;
            uint t8;
            uint t9;
            uint t10;
            uint t11;
            uint t12;
            uint t13;
            uint t14;
            uint t15;
            uint t16;
            uint t17;
            uint t18;
            uint t19;
            uint t20;
            uint t21;
            uint t22;
            uint t23;
            // Reserves a 48-byte frame. S0 to S6 and RA are stored in it and read back in the
            // epilogue, so the calls inside the loop may overwrite them and the caller still gets
            // its own values.
            t0 = c.SP;
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, -48, c.SP, t0);}
            p.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(22, c.SP + 40u, c.S6);}
            // S6 keeps the incoming A0 for the whole loop. Each pass reads its first word as the
            // second argument to the distance call.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking){PgxpCpu.Move(22, 4, c.S6);}
            p.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 24u, c.S2);}
            // S2 is the loop index, starting at 0 and rising by one per table entry.
            c.S2 = 0u;
            if (Pgxp.CpuTracking){PgxpCpu.Move(18, 0, c.S2);}
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            p.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(21, c.SP + 36u, c.S5);}
            t1 = c.V0;
            // S5 is the base of a table of 4-byte pointers, indexed by the word at offset 596 of
            // each object.
            c.S5 = c.V0 - 9836u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(21, 2, -9836, c.S5, t1);}
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            p.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(20, c.SP + 32u, c.S4);}
            t3 = c.V0;
            // S4 is the base of a block whose word at offset 48 chooses between +1 and -1 further
            // down.
            c.S4 = c.V0 + 17572u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(20, 2, 17572, c.S4, t3);}
            p.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.SP + 28u, c.S3);}
            // S3 holds the constant 1 for the whole loop and is stored at offset 1776 and, in the
            // near band, at the entry's offset 84.
            c.S3 = 1u;
            if (Pgxp.CpuTracking){PgxpCpu.Const(19, c.S3);}
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 20u, c.S1);}
            t4 = c.V0;
            // S1 walks the array of object pointers 4 bytes at a time, in step with S2, so S1
            // always equals the start address plus 4*S2.
            c.S1 = c.V0 + 3448u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 2, 3448, c.S1, t4);}
            p.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 44u, c.RA);}
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 16u, c.S0);}
            while (true)
            {
                // Pending interrupts are polled at the start of every pass, including the pass
                // that ends the loop.
                Interrupts.Poll(c, m);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                // The entry count is re-read from memory on every pass, so a count changed by code
                // called during an iteration changes how many entries are visited. The comparison
                // is signed: a count of zero or below visits no entries.
                c.V0 = p.ReadU32(c.V0 - 9472u);
                if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 - 9472u, c.V0);}
                t5 = c.S2;
                t6 = c.V0;
                c.V0 = (uint)((int) t5 < (int) t6 ? 1 : 0);
                if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 18, 2, c.V0, t5, t6);}
                if (c.V0 == 0u) break;
                c.S0 = p.ReadU32(c.S1);
                if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.S1, c.S0);}
                c.V0 = p.ReadU32(c.S0 + 1392u);
                if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.S0 + 1392u, c.V0);}
                t7 = c.V0;
                // Objects whose word at offset 1392 has the bit with value 4 set get no distance
                // check. The loop only advances past them.
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, 4, c.V0, t7);}
                if (c.V0 == 0u)
                {
                    c.A1 = p.ReadU32(c.S6);
                    if (Pgxp.CpuTracking){PgxpCpu.Lw(5, c.S6, c.A1);}
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
                    // RA is loaded with a return address before each direct call for code that
                    // saves or reads it. Control still comes back here by the C# return.
                    c.RA = 2147862004u;
                    if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, p);
                    // V1 becomes 9764864 | 65535 = 9830399, the upper bound on the absolute
                    // distance.
                    c.V1 = 9764864u;
                    if (Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
                    t8 = c.V1;
                    c.V1 = c.V1 | 65535u;
                    if (Pgxp.CpuTracking){PgxpCpu.Ori(3, 3, 65535, c.V1, t8);}
                    // Takes the absolute value of the returned distance. A result of int.MinValue
                    // stays 0x80000000 after negation, which compares as negative and so falls
                    // inside the bound.
                    if ((int) c.V0 >= 0)
                    {
                        c.A2 = c.V0;
                        if (Pgxp.CpuTracking){PgxpCpu.Move(6, 2, c.A2);}
                    }
                    else
                    {
                        c.A2 = c.V0;
                        if (Pgxp.CpuTracking){PgxpCpu.Move(6, 2, c.A2);}
                        t9 = 0u;
                        t10 = c.A2;
                        c.A2 = t9 - t10;
                        if (Pgxp.CpuTracking){PgxpCpu.Sub(6, 0, 6, c.A2, t9, t10);}
                    }
                    t11 = c.V1;
                    t12 = c.A2;
                    c.V1 = (uint)((int) t11 < (int) t12 ? 1 : 0);
                    if (Pgxp.CpuTracking){PgxpCpu.Slt(3, 3, 6, c.V1, t11, t12);}
                    // V1 is 0 when the absolute distance is at most 9830399. For example, a result
                    // of -5000 gives A2 = 5000 and enters the block, while 10,000,000 skips it.
                    if (c.V1 == 0u)
                    {
                        // Uses the object's word at offset 596 as an index into the S5 table. For
                        // example, index 3 reads the pointer at S5 + 12 into A0.
                        c.V0 = p.ReadU32(c.S0 + 596u);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.S0 + 596u, c.V0);}
                        c.V1 = p.ReadU32(c.S4 + 48u);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.S4 + 48u, c.V1);}
                        t13 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 2, c.V0, t13);}
                        t14 = c.V0;
                        t15 = c.S5;
                        c.V0 = t14 + t15;
                        if (Pgxp.CpuTracking){PgxpCpu.Add(2, 2, 21, c.V0, t14, t15);}
                        c.A0 = p.ReadU32(c.V0);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(4, c.V0, c.A0);}
                        // A1 becomes 1 when the word at S4 + 48 is nonzero, and uint.MaxValue (-1)
                        // otherwise. The 1 in the else branch is overwritten at once.
                        if (c.V1 != 0u)
                        {
                            c.A1 = 1u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1);}
                        }
                        else
                        {
                            c.A1 = 1u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1);}
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1);}
                        }
                        // Second bound: 1900544 | 65535 = 1966079. V0 ends as 1 only when the
                        // absolute distance exceeds it.
                        c.V0 = 1900544u;
                        if (Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
                        t16 = c.V0;
                        c.V0 = c.V0 | 65535u;
                        if (Pgxp.CpuTracking){PgxpCpu.Ori(2, 2, 65535, c.V0, t16);}
                        t17 = c.V0;
                        t18 = c.A2;
                        c.V0 = (uint)((int) t17 < (int) t18 ? 1 : 0);
                        if (Pgxp.CpuTracking){PgxpCpu.Slt(2, 2, 6, c.V0, t17, t18);}
                        // The same +1 or -1 goes into both offset 1364 and offset 1360, whatever
                        // the distance band.
                        p.WriteU32(c.S0 + 1364u, c.A1);
                        if (Pgxp.CpuTracking){PgxpCpu.Sw(5, c.S0 + 1364u, c.A1);}
                        p.WriteU32(c.S0 + 1360u, c.A1);
                        if (Pgxp.CpuTracking){PgxpCpu.Sw(5, c.S0 + 1360u, c.A1);}
                        // Both bands store 1 at offset 1776. Only the table entry's word at offset
                        // 84 differs: distance 2,000,000 stores 2, while distance 1,000,000 stores
                        // 1 from S3.
                        if (c.V0 != 0u)
                        {
                            p.WriteU32(c.S0 + 1776u, c.S3);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.S0 + 1776u, c.S3);}
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
                            p.WriteU32(c.A0 + 84u, c.V0);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A0 + 84u, c.V0);}
                        }
                        else
                        {
                            p.WriteU32(c.S0 + 1776u, c.S3);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.S0 + 1776u, c.S3);}
                            p.WriteU32(c.A0 + 84u, c.S3);
                            if (Pgxp.CpuTracking){PgxpCpu.Sw(19, c.A0 + 84u, c.S3);}
                        }
                        // The first word of the table entry becomes the argument to
                        // Mobile__6SpeechP8Car_tObj.
                        c.A0 = p.ReadU32(c.A0);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(4, c.A0, c.A0);}
                        c.RA = 2147862124u;
                        if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                        Mobile__6SpeechP8Car_tObj(c, p);
                        // V0 is the pointer the call returned. Its word at offset 76 points to a
                        // table: the sign-extended halfword at +128 is added to V0, and the word
                        // at +132 is the address to call. For example, V0 = 4096 with halfword -8
                        // passes A0 = 4088.
                        c.V1 = p.ReadU32(c.V0 + 76u);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V0 + 76u, c.V1);}
                        c.A0 = (uint)(short)p.ReadU16(c.V1 + 128u);
                        if (Pgxp.CpuTracking){PgxpCpu.Lh(4, c.V1 + 128u, c.A0);}
                        c.V1 = p.ReadU32(c.V1 + 132u);
                        if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.V1 + 132u, c.V1);}
                        t19 = c.V0;
                        t20 = c.A0;
                        c.A0 = t19 + t20;
                        if (Pgxp.CpuTracking){PgxpCpu.Add(4, 2, 4, c.A0, t19, t20);}
                        c.RA = 2147862152u;
                        // Runs the routine at the address in V1 through the dispatcher with the
                        // adjusted A0. The loop does not use any value it returns.
                        Dispatcher.Call(c, p, c.V1);
                    }
                }
                // Both counters advance for every entry, whether it was skipped, out of range or
                // handled.
                t21 = c.S1;
                c.S1 = c.S1 + 4u;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(17, 17, 4, c.S1, t21);}
                t22 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking){PgxpCpu.Addi(18, 18, 1, c.S2, t22);}
            }
            // Restores RA and S0 to S6 from the frame and releases it. No result register is set
            // for the caller.
            c.RA = p.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 44u, c.RA);}
            c.S6 = p.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(22, c.SP + 40u, c.S6);}
            c.S5 = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(21, c.SP + 36u, c.S5);}
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(20, c.SP + 32u, c.S4);}
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(19, c.SP + 28u, c.S3);}
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 24u, c.S2);}
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 20u, c.S1);}
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 16u, c.S0);}
            t23 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, 48, c.SP, t23);}
            return;
        }
        /// <summary>
        /// Public entry for hook slot 94: an installed handler replaces
        /// RemoveChaser__16AIHigh_BasicPerpii7copType_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlotAttribute(94)]
        public static void RemoveChaser__16AIHigh_BasicPerpii7copType(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[94];
            if (h != null){ h(c, m); return;}
            RemoveChaser__16AIHigh_BasicPerpii7copType_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveChaser__16AIHigh_BasicPerpii7copType_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory) m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            uint t7;
            uint t8;
            uint t9;
            // Takes A0 as the base address, A1 as a slot index and A3 as a type index. It builds
            // no stack frame and makes no calls.
            t0 = c.A1;
            c.A1 = c.A1 << 2;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(5, 5, 2, c.A1, t0);}
            t1 = c.A0;
            t2 = c.A1;
            c.A1 = c.A0 + c.A1;
            if (Pgxp.CpuTracking){PgxpCpu.Add(5, 4, 5, c.A1, t1, t2);}
            t3 = c.A0;
            // The counter address is A0 + 112 + A3*4. For example, A3 = 1 gives A0 + 116.
            c.A2 = c.A0 + 112u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(6, 4, 112, c.A2, t3);}
            t4 = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 2, c.A3, t4);}
            t5 = c.A2;
            t6 = c.A3;
            c.A2 = c.A2 + c.A3;
            if (Pgxp.CpuTracking){PgxpCpu.Add(6, 6, 7, c.A2, t5, t6);}
            c.V0 = p.ReadU32(c.A2);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A2, c.V0);}
            // Reads the slot's record index from A0 + A1*4 + 76. For example, A1 = 2 reads A0 +
            // 84.
            c.V1 = p.ReadU32(c.A1 + 76u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(3, c.A1 + 76u, c.V1);}
            t7 = c.V0;
            // The decrement is unchecked: a counter of 0 becomes uint.MaxValue.
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, -1, c.V0, t7);}
            t8 = c.V1;
            // The slot's value picks an 8-byte record at A0 + value*8. For value 5 the two fields
            // written below are A0 + 68 and A0 + 72, the pair that AddChaser fills.
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(3, 3, 3, c.V1, t8);}
            t9 = c.A0;
            c.A0 = c.A0 + c.V1;
            if (Pgxp.CpuTracking){PgxpCpu.Add(4, 4, 3, c.A0, t9, c.V1);}
            p.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A2, c.V0);}
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            // Both record fields are set to uint.MaxValue (-1). The slot's own index word at
            // offset 76 is left as it was.
            p.WriteU32(c.A0 + 28u, c.V0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A0 + 28u, c.V0);}
            p.WriteU32(c.A0 + 32u, c.V0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.A0 + 32u, c.V0);}
            return;
        }
        /// <summary>
        /// Public entry for hook slot 95: an installed handler replaces
        /// AddChaser__16AIHigh_BasicPerpii7copType_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlotAttribute(95)]
        public static void AddChaser__16AIHigh_BasicPerpii7copType(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[95];
            if (h != null){ h(c, m); return;}
            AddChaser__16AIHigh_BasicPerpii7copType_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddChaser__16AIHigh_BasicPerpii7copType_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory) m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            uint t7;
            uint t8;
            uint t9;
            // Reserves a 24-byte frame and saves only RA at offset 16, because the call to
            // CheckChaserPosition overwrites RA.
            t0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0);}
            t1 = c.A0;
            // The counter at A0 + 112 + A3*4 is incremented. For example, with A3 = 1 a value of 2
            // at A0 + 116 becomes 3.
            c.V1 = c.A0 + 112u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(3, 4, 112, c.V1, t1);}
            t2 = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(7, 7, 2, c.A3, t2);}
            t3 = c.V1;
            t4 = c.A3;
            c.V1 = c.V1 + c.A3;
            if (Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 7, c.V1, t3, t4);}
            p.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 16u, c.RA);}
            c.V0 = p.ReadU32(c.V1);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V1, c.V0);}
            t5 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, 1, c.V0, t5);}
            p.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, c.V1, c.V0);}
            t6 = c.A0;
            // Record 5 starts at A0 + 40, so A1 and A2 are stored at A0 + 68 and A0 + 72. These
            // are the words RemoveChaser sets to -1 when the slot holds 5.
            c.V0 = c.A0 + 40u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(2, 4, 40, c.V0, t6);}
            c.V1 = 5u;
            if (Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1);}
            p.WriteU32(c.V0 + 28u, c.A1);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(5, c.V0 + 28u, c.A1);}
            p.WriteU32(c.V0 + 32u, c.A2);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(6, c.V0 + 32u, c.A2);}
            t7 = c.A1;
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(2, 5, 2, c.V0, t7);}
            t8 = c.A0;
            t9 = c.V0;
            c.V0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking){PgxpCpu.Add(2, 4, 2, c.V0, t8, t9);}
            // Stores 5 as the slot's record index at A0 + A1*4 + 76, so a later RemoveChaser with
            // the same A1 clears record 5.
            p.WriteU32(c.V0 + 76u, c.V1);
            if (Pgxp.CpuTracking){PgxpCpu.Sw(3, c.V0 + 76u, c.V1);}
            c.RA = 2147862332u;
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            // CheckChaserPosition is called with A0, A1 and A2 as passed in, A3 already multiplied
            // by 4, V0 holding A0 + A1*4 and V1 holding 5.
            CheckChaserPosition__16AIHigh_BasicPerpii(c, m);
            c.RA = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 16u, c.RA);}
            t0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, 24, c.SP, t0);}
            return;
        }
        /// <summary>
        /// Public entry for hook slot 96: an installed handler runs instead of
        /// CheckChaserPosition__16AIHigh_BasicPerpii_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlotAttribute(96)]
        public static void CheckChaserPosition__16AIHigh_BasicPerpii(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? h = __HookSlots[96];
            if (h != null){ h(c, m); return;}
            CheckChaserPosition__16AIHigh_BasicPerpii_Orig(c, m);
        }

    }

}
