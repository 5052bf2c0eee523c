/*
 * Registers the object whose address arrives in A0 in a set of global pointer tables, fills its
 * text fields and builds its flag word at offset 608, working through the register file in
 * CpuContext and the memory in PSMemory. S3 holds the flags word read from offset 4 of the record
 * that the object's field 648 points to, and its bits decide which tables receive the object. Each
 * table is a fixed base plus a word slot picked by a counter kept at a GP-relative address: an
 * append stores the object, writes the counter back one higher and usually ORs bits into offset
 * 608. TextSys_Word__Fi, sprintf and func_800E6714 are called to fill offsets 576 and 585 of the
 * object and offsets 92 and 104 of the linked record. S0 to S3 and RA are saved in a 40-byte frame
 * on entry and restored on exit, and when Pgxp.CpuTracking is on every register step is also
 * reported to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it keeps its own stack frame no
        /// matter which routine calls it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cars_InitializeCarTablesFlagsAndCounters__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory at run time, and any other IMemory throws
            // InvalidCastException before any register changes.
            var memory = (PSMemory)m;
            // prev, lhs and rhs keep the input values of a step before its target register is
            // overwritten, so the PgxpCpu calls get both the operands and the result even when
            // source and target are the same register.
            uint prev, lhs, rhs;
            prev = c.SP;
            // 40 bytes are reserved below the caller's SP. Offsets 16, 20, 24, 28 and 32 receive
            // S0, S1, S2, S3 and RA, and the same offsets are read back before SP is raised by 40
            // again at the end.
            c.SP = c.SP - 40;
            // Each PgxpCpu call names the registers by their MIPS numbers (29 for SP, 17 for S1, 4
            // for A0 and so on) and repeats the step just above it. The guard means the tracker
            // sees nothing while tracking is off, and leaving one out would leave the tracker
            // without an update for that register.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29,29,unchecked((short)(-40)),c.SP,prev);
            }
            // S1 is saved before anything else is written to it, because the next step replaces it
            // with the object address.
            memory.WriteU32((uint)((c.SP + 20)), (uint)(c.S1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (17,(uint)(c.SP + 20), c.S1);
            }
            // From here on S1 holds the object address for the whole method. Every table store
            // below writes S1, so the called routines must keep S1 intact, as the MIPS convention
            // requires for S registers.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            prev = c.S1;
            // object+576 is set up now for the first func_800E6714 call further down. No step in
            // between writes A0, so it is still in place when that call is made.
            c.A0 = c.S1 + 576;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4,17,unchecked((short)((576))),c.A0,prev);
            }
            // V0 starts at the shared base constant. The same base is loaded again before each
            // table access, because the calls and arithmetic in between reuse V0 and V1.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2,c.V0);
            }
            // The word at GP+684 is the slot counter shared by three tables. It is read once here,
            // used as the index for all three stores, and written back one higher at GP+684
            // further down.
            c.A2 = memory.ReadU32((uint)((c.GP + 684)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6,(uint)(c.GP + 684),c.A2);
            }
            prev = c.V0;
            c.V0 = c.V0 + 3232;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,unchecked((short)((3232))),c.V0,prev);
            }
            // RA and the remaining S registers are saved after the first loads. Only their offsets
            // matter, so the order among them has no effect, but all must be stored before the
            // first call overwrites RA.
            memory.WriteU32((uint)((c.SP + 32)), (uint)(c.RA));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (31,(uint)(c.SP + 32), c.RA);
            }
            memory.WriteU32((uint)((c.SP + 28)), (uint)(c.S3));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (19,(uint)(c.SP + 28), c.S3);
            }
            memory.WriteU32((uint)((c.SP + 24)), (uint)(c.S2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (18,(uint)(c.SP + 24), c.S2);
            }
            memory.WriteU32((uint)((c.SP + 16)), (uint)(c.S0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (16,(uint)(c.SP + 16), c.S0);
            }
            // Offset 648 of the object points to a linked record. Word 4 of that record becomes
            // S3, the flags word that every later branch tests, and word 0 is read further down as
            // an index into text and name tables.
            c.A1 = memory.ReadU32((uint)((c.S1 + 648)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5,(uint)(c.S1 + 648),c.A1);
            }
            prev = c.A2;
            // A slot offset is the counter times 4 because each table slot is one 32-bit word.
            c.V1 = c.A2 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3,6,2,c.V1,prev);
            }
            // S3 is callee-saved, so these flags stay valid across every call below without being
            // read again.
            c.S3 = memory.ReadU32((uint)((c.A1 + 4)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19,(uint)(c.A1 + 4),c.S3);
            }
            lhs = c.V1;
            rhs = c.V0;
            // Slot address = base+3232 + count*4. For example, a count of 3 gives V1 = 12, so the
            // object goes to base+3244.
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2,3,2,c.V0,lhs,rhs);
            }
            // The object address itself is what each table stores, so readers of the tables reach
            // the object through these slots.
            memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2,c.V0);
            }
            prev = c.V0;
            // Same slot offset in the second table, base+3520. With a count of 3 that is
            // base+3532.
            c.V0 = c.V0 + 3520;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,unchecked((short)((3520))),c.V0,prev);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2,3,2,c.V0,lhs,rhs);
            }
            memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2,c.V0);
            }
            prev = c.V0;
            // Third table at base+3556, again with the same offset. With a count of 3 the slot is
            // base+3568, and the result goes to V1 because V0 is needed for the -1 below.
            c.V0 = c.V0 + 3556;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,unchecked((short)((3556))),c.V0,prev);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
            }
            // V0 = uint.MaxValue, the all-ones word written to offset 600 as the "no slot" value.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2,c.V0);
            }
            memory.WriteU32((uint)((c.V1)), (uint)(c.S1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (17,(uint)(c.V1), c.S1);
            }
            // The pre-increment count, which is the slot the object now holds in all three tables,
            // is kept at offset 596. The S3 bit 2 block reads it back to pick the object's
            // 180-byte entry.
            memory.WriteU32((uint)((c.S1 + 596)), (uint)(c.A2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (6,(uint)(c.S1 + 596), c.A2);
            }
            prev = c.A2;
            // The count is incremented in A2 and stored back at GP+684 a few steps later. Nothing
            // here compares it with a limit, so the counter only grows.
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6,6,unchecked((short)((1))),c.A2,prev);
            }
            // The record pointer is read from offset 648 again to get word 0 of the record; the
            // earlier copy in A1 is about to be replaced.
            c.V1 = memory.ReadU32((uint)((c.S1 + 648)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3,(uint)(c.S1 + 648),c.V1);
            }
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5,c.A1);
            }
            // Offset 608 is cleared before any bit is ORed in, so the flag word is rebuilt from
            // scratch on every call rather than adding to old bits.
            memory.WriteU32((uint)((c.S1 + 608)), (uint)(0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (0,(uint)(c.S1 + 608), 0);
            }
            // Offset 600 starts as -1 and is replaced by a slot number in the base+3340 table only
            // when S3 bit 0 is set.
            memory.WriteU32((uint)((c.S1 + 600)), (uint)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (2,(uint)(c.S1 + 600), c.V0);
            }
            // V1 = word 0 of the linked record, used as an index both for the 5-byte table below
            // and for the choice between sprintf and TextSys_Word__Fi.
            c.V1 = memory.ReadU32((uint)((c.V1)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3,(uint)(c.V1),c.V1);
            }
            prev = c.A1;
            // A1 = base+17148, the start of a table with 5-byte entries.
            c.A1 = c.A1 + 17148;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5,5,unchecked((short)((17148))),c.A1,prev);
            }
            // The incremented count from GP+684 is stored back here. The three table stores above
            // used the value from before the increment.
            memory.WriteU32((uint)((c.GP + 684)), (uint)(c.A2));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw (6,(uint)(c.GP + 684), c.A2);
            }
            prev = c.V1;
            // V0 = index*4, and the next step adds the index again, giving index*5.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2,3,2,c.V0,prev);
            }
            lhs = c.V0;
            rhs = c.V1;
            // Index times 5, the entry size of the table at base+17148. For example, an index of 7
            // gives 28+7 = 35, so A1 becomes base+17183.
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            }
            lhs = c.V0;
            rhs = c.A1;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5,2,5,c.A1,lhs,rhs);
            }
            // RA is given the return address value the callee would see, matching the register
            // contents the MIPS calling convention expects at a call.
            c.RA = 2148035488;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31,c.RA);
            }
            // func_800E6714 is called with A0 = object+576 and A1 = the 5-byte entry picked by
            // word 0 of the linked record.
            func_800E6714(c, m);
            // The record pointer is fetched again because V0, V1 and the A registers are not
            // preserved across the call.
            c.V0 = memory.ReadU32((uint)((c.S1 + 648)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2,(uint)(c.S1 + 648),c.V0);
            }
            c.A0 = memory.ReadU32((uint)((c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4,(uint)(c.V0),c.A0);
            }
            prev = c.A0;
            // The compare is signed. Values 29 and above go to the sprintf branch, while anything
            // below 29, including values with the top bit set (which are negative here), goes to
            // the TextSys_Word__Fi branch.
            c.V0 = (uint)((((int)(c.A0) < 29 ? 1 : 0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2,4,unchecked((short)((29))),c.V0,prev);
            }
            // V0 is 0 when the index is 29 or more.
            if (c.V0 == 0)
            {
                c.A1 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5,c.A1);
                }
                prev = c.S1;
                // A0 = object+585, the destination for sprintf. The format is the fixed address
                // built in A1 from the constant minus 9516.
                c.A0 = c.S1 + 585;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,17,unchecked((short)((585))),c.A0,prev);
                }
                prev = c.A1;
                c.A1 = c.A1 - 9516;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5,5,unchecked((short)(-9516)),c.A1,prev);
                }
                c.RA = 2148035556;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // sprintf writes into object+585 using the fixed format. Only A0 and A1 are set in
                // this branch.
                sprintf(c, m);
                // Both branches end by testing S3 bit 0 (value 1), which decides whether the
                // object goes into the base+3340 table.
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)1,c.V0,c.S3);
                }
            }
            else
            {
                c.A1 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5,c.A1);
                }
                prev = c.A0;
                // The text word number is index+78. For example, an index of 5 asks
                // TextSys_Word__Fi for word 83.
                c.A0 = c.A0 + 78;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((78))),c.A0,prev);
                }
                c.RA = 2148035524;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // The value returned in V0 becomes the A1 argument of the next func_800E6714 call,
                // whose A0 is object+585, the same place the other branch formats into.
                TextSys_Word__Fi(c, m);
                prev = c.S1;
                c.A0 = c.S1 + 585;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,17,unchecked((short)((585))),c.A0,prev);
                }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5,2,c.A1);
                }
                c.RA = 2148035536;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // object+585 receives the text word here, where the sprintf branch writes the
                // formatted string.
                func_800E6714(c, m);
                c.V0 = c.S3 & 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)1,c.V0,c.S3);
                }
            }
            // Bit 0 of S3 clear skips all of the base+3340, base+3268 and base+3484 appends and
            // the label work for field 92. Only the S3 bit 1 test value is computed.
            if (c.V0 == 0)
            {
                c.V0 = c.S3 & 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)2,c.V0,c.S3);
                }
            }
            else
            {
                // S3 bit 1 (value 2) is computed ahead of time in both arms because the test after
                // this block reads V0.
                c.V0 = c.S3 & 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)2,c.V0,c.S3);
                }
                // The current count of the base+3340 table, at GP+696, is passed in A0 to the
                // routine reached through the dispatcher.
                c.A0 = memory.ReadU32((uint)((c.GP + 696)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 696),c.A0);
                }
                c.RA = 2148035580;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // Dispatcher.Call runs the routine at the given fixed address. Its V0 result picks
                // between the two ways of building the label at record+92.
                Dispatcher.Call(c, m, 2147662416);
                // formatLabel stays true when the label still has to be formatted by the shared
                // sprintf below, and is cleared when the branch that uses text word 47 has already
                // done it.
                bool formatLabel = true;
                // A zero result takes the text-word path, and any other value takes the second
                // dispatched call.
                if (c.V0 == 0)
                {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2,c.V0);
                    }
                    // A single byte at base+22715 is read. A byte load gives the tracker no value
                    // to follow, which is why V1's tracking is invalidated rather than recorded.
                    c.V1 = memory.ReadU8((uint)((c.V0 + 22715)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2,c.V0);
                    }
                    // The byte must equal exactly 1 to use text word 47. Any other value,
                    // including 0, uses word 46 instead.
                    if (c.V1 == c.V0)
                    {
                        // Text word 47 is fetched. Its result is then used as the sprintf format,
                        // with A2 = count+1 as the value passed to it.
                        c.A0 = 47;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4,c.A0);
                        }
                        c.RA = 2148035632;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31,c.RA);
                        }
                        TextSys_Word__Fi(c, m);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5,2,c.A1);
                        }
                        c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                        }
                        // A2 = GP+696 count + 1, the value given to sprintf after the format. For
                        // example, with a count of 0 the argument is 1.
                        c.A2 = memory.ReadU32((uint)((c.GP + 696)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6,(uint)(c.GP + 696),c.A2);
                        }
                        prev = c.A0;
                        // Field 92 of the linked record is the destination for every label written
                        // in this block.
                        c.A0 = c.A0 + 92;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4,4,unchecked((short)((92))),c.A0,prev);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6,6,unchecked((short)((1))),c.A2,prev);
                        }
                        c.RA = 2148035656;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31,c.RA);
                        }
                        // The label is written here, so the shared sprintf below is skipped.
                        sprintf(c, m);
                        // A1 is reset to the base so the address built after the label step comes
                        // out the same on every path.
                        c.A1 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(5,c.A1);
                        }
                        // Clearing formatLabel skips the second sprintf, which would otherwise
                        // format word 47's result a second time without the count argument.
                        formatLabel = false;
                    }
                    else
                    {
                        // Text word 46 is fetched. Its result in V0 is left for the shared sprintf
                        // below, which uses it as the format.
                        c.A0 = 46;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4,c.A0);
                        }
                        c.RA = 2148035672;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31,c.RA);
                        }
                        TextSys_Word__Fi(c, m);
                    }
                }
                else
                {
                    // A nonzero first result leads to a second dispatched routine, again given the
                    // GP+696 count. Its V0 result becomes the format for the shared sprintf.
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2,c.V0);
                    }
                    c.A0 = memory.ReadU32((uint)((c.GP + 696)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4,(uint)(c.GP + 696),c.A0);
                    }
                    c.RA = 2148035600;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31,c.RA);
                    }
                    Dispatcher.Call(c, m, 2147662600);
                }
                // This shared step runs for the word-46 path and for the second-dispatch path.
                // Both leave the format pointer in V0.
                if (formatLabel)
                {
                    c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                    }
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5,2,c.A1);
                    }
                    prev = c.A0;
                    // The destination is again record+92, matching the branch that uses word 47.
                    c.A0 = c.A0 + 92;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4,4,unchecked((short)((92))),c.A0,prev);
                    }
                    c.RA = 2148035688;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31,c.RA);
                    }
                    sprintf(c, m);
                    // The base is loaded into A1 at the end of each label path so the next address
                    // is computed the same way however the label was built.
                    c.A1 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5,c.A1);
                    }
                }
                prev = c.A1;
                // A1 becomes base+23612 + count*8 using the GP+696 count. For example, a count of
                // 2 gives base+23628.
                c.A1 = c.A1 + 23612;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5,5,unchecked((short)((23612))),c.A1,prev);
                }
                c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                }
                c.V0 = memory.ReadU32((uint)((c.GP + 696)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.GP + 696),c.V0);
                }
                prev = c.A0;
                // A0 = record+104, the second text field of the linked record.
                c.A0 = c.A0 + 104;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((104))),c.A0,prev);
                }
                prev = c.V0;
                // Each entry of the table at base+23612 is 8 bytes, hence the shift by 3.
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,2,3,c.V0,prev);
                }
                lhs = c.V0;
                rhs = c.A1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5,2,5,c.A1,lhs,rhs);
                }
                c.RA = 2148035720;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // The base+23612 entry is given to func_800E6714 with record+104. The S3 bit 1
                // block below calls it again with the same A0.
                func_800E6714(c, m);
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 696)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 696),c.A0);
                }
                prev = c.V1;
                c.V1 = c.V1 + 3340;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3340))),c.V1,prev);
                }
                // Slot address in the base+3340 table = base+3340 + count*4. For example, a count
                // of 1 gives base+3344.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                // Offset 600, which was -1, now holds the object's slot number in the base+3340
                // table.
                memory.WriteU32((uint)((c.S1 + 600)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.S1 + 600), c.A0);
                }
                prev = c.A0;
                // The count is incremented in A0 and written to GP+696 further down. A count of 1
                // becomes 2, which the S3 bit 1 tests compare against.
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                // The object is stored in its base+3340 slot. Code further down reads slots 0 and
                // 1 of this table through base+3340 and base+3344.
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.V1;
                // V1 is set to base+3268, the next table, before the counter write so the
                // following append can start at once.
                c.V1 = c.V1 + 3268;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3268))),c.V1,prev);
                }
                // GP+696 is only written here, after its old value served as the slot index, as
                // the format argument and as the offset into the base+23612 table.
                memory.WriteU32((uint)((c.GP + 696)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 696), c.A0);
                }
                // GP+688 is the counter for the base+3268 table. The same table gets another
                // append in the S3 bit 1 block.
                c.A0 = memory.ReadU32((uint)((c.GP + 688)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 688),c.A0);
                }
                prev = c.V0;
                // Bit 4 is added to the flag word, which was read back from memory first so
                // earlier bits survive.
                c.V0 = c.V0 | 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)4,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // Slot address = base+3268 + count*4 using the GP+688 count.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                // The object is stored in the base+3268 table, and the counter is written back as
                // count+1 two steps later.
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.V1;
                // V1 is set to base+3484, the table counted by GP+712.
                c.V1 = c.V1 + 3484;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3484))),c.V1,prev);
                }
                memory.WriteU32((uint)((c.GP + 688)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 688), c.A0);
                }
                // GP+712 is the counter for the base+3484 table. The addToList path further down
                // appends to the same table.
                c.A0 = memory.ReadU32((uint)((c.GP + 712)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 712),c.A0);
                }
                prev = c.V0;
                // Bit 1 is added to the flag word, joining bit 4.
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)1,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // Slot address = base+3484 + count*4 using the GP+712 count.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                // The flag word is read into V1 so both the bit-256 store and the bit-768 store
                // below start from the same value.
                c.V1 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3,(uint)(c.S1 + 608),c.V1);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                // The incremented GP+712 count is stored before the flag update, so the table and
                // its count stay in step.
                memory.WriteU32((uint)((c.GP + 712)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 712), c.A0);
                }
                // Bit 256 is set on every object that reaches this point.
                c.V0 = c.V1 | 256;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,3,(ushort)256,c.V0,c.V1);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // S3 bit 6 (value 64) decides whether bit 512 is added as well.
                c.V0 = c.S3 & 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)64,c.V0,c.S3);
                }
                // With bit 64 clear, the value with 768 is computed but never stored, so offset
                // 608 keeps only bit 256 of the pair.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 | 768;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2,3,(ushort)768,c.V0,c.V1);
                    }
                }
                else
                {
                    // 768 is 256 plus 512, so storing it adds bit 512 on top of the bit 256 stored
                    // above. Bit 512 is what the base+3340 table checks further down read.
                    c.V0 = c.V1 | 768;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2,3,(ushort)768,c.V0,c.V1);
                    }
                    memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                    }
                }
                // The bit-1 test value is recomputed, because V0 now holds flag-word data rather
                // than the earlier precomputed test.
                c.V0 = c.S3 & 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)2,c.V0,c.S3);
                }
            }
            // flagsReady becomes true only on one path inside the S3 bit 1 block. It tells the
            // code after the block that V0 already holds S3 & 4, so that test need not be computed
            // again.
            bool flagsReady = false;
            // S3 bit 1 (value 2) clear skips the 180-byte entry lookup, the second label, the
            // base+3304/base+3376/base+3268 appends and the addToList checks.
            if (c.V0 == 0)
            {
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16,c.S0);
                }
            }
            else
            {
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16,c.S0);
                }
                // A0 = base+17572, the start of an array of 180-byte entries indexed by the slot
                // number kept at offset 596.
                c.A0 = c.S0 + 17572;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,16,unchecked((short)((17572))),c.A0,c.S0);
                }
                c.A1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5,c.A1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 596)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 596),c.V0);
                }
                prev = c.A1;
                c.A1 = c.A1 + 17452;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5,5,unchecked((short)((17452))),c.A1,prev);
                }
                // V1 = index*3, then V0 = V1*16 - V1 = V1*15, then the shift by 2 below multiplies
                // by 4. For example, index 2 gives 6, then 90, then 360, which is 2*180.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3,2,1,c.V1,c.V0);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
                }
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,3,4,c.V0,c.V1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                }
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,2,2,c.V0,prev);
                }
                lhs = c.V0;
                rhs = c.A0;
                // V0 now points at the object's entry: base+17572 + index*180.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,4,c.V0,lhs,rhs);
                }
                c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                }
                // S2 = word 1060 of that entry. It is callee-saved, so it stays valid across the
                // call below and is used again to pick the field-104 text.
                c.S2 = memory.ReadU32((uint)((c.V0 + 1060)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(18,(uint)(c.V0 + 1060),c.S2);
                }
                prev = c.A0;
                c.A0 = c.A0 + 92;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((92))),c.A0,prev);
                }
                // Each entry of the base+17452 table is 8 bytes. For example, S2 = 3 gives A1 =
                // base+17476.
                c.V0 = c.S2 << 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,18,3,c.V0,c.S2);
                }
                lhs = c.V0;
                rhs = c.A1;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5,2,5,c.A1,lhs,rhs);
                }
                c.RA = 2148035948;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                // func_800E6714 is called with record+92 and the base+17452 entry. When S3 bit 0
                // was also set, record+92 already holds the label formatted above, and this call
                // gets the same destination afterwards.
                func_800E6714(c, m);
                // The word at the start of the 180-byte array (base+17572) is compared with 1 and
                // 5 to decide whether the slot checks of the base+3340 table are run.
                c.V1 = memory.ReadU32((uint)((c.S0 + 17572)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3,(uint)(c.S0 + 17572),c.V1);
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2,c.V0);
                }
                // checkLeader is true when that word is 1 or 5. Any other value goes straight to
                // the base+17452 entry for field 104.
                bool checkLeader;
                if (c.V1 == c.V0)
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2,c.V0);
                    }
                    checkLeader = true;
                }
                else
                {
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2,c.V0);
                    }
                    checkLeader = c.V1 == c.V0;
                }
                // useLeaderWord selects text word 50 for field 104. It stays false unless a slot
                // check below finds bit 512 set.
                bool useLeaderWord = false;
                if (checkLeader)
                {
                    c.V1 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3,c.V1);
                    }
                    // Slot 0 of the base+3340 table is read and its flag word at 608 is tested for
                    // bit 512. The slot is read without any test for an empty entry.
                    c.V0 = memory.ReadU32((uint)((c.V1 + 3340)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2,(uint)(c.V1 + 3340),c.V0);
                    }
                    c.V0 = memory.ReadU32((uint)((c.V0 + 608)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2,(uint)(c.V0 + 608),c.V0);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 & 512;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2,2,(ushort)512,c.V0,prev);
                    }
                    if (c.V0 != 0)
                    {
                        // A0 = base+3340 is set on both sides. It is used as the table address for
                        // the slot-1 read on the other side.
                        c.A0 = c.V1 + 3340;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4,3,unchecked((short)((3340))),c.A0,c.V1);
                        }
                        useLeaderWord = true;
                    }
                    else
                    {
                        c.A0 = c.V1 + 3340;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4,3,unchecked((short)((3340))),c.A0,c.V1);
                        }
                        // Slot 1 (base+3344) is checked only when the GP+696 count is exactly 2,
                        // which means both slots have been filled.
                        c.V1 = memory.ReadU32((uint)((c.GP + 696)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3,(uint)(c.GP + 696),c.V1);
                        }
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2,c.V0);
                        }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = memory.ReadU32((uint)((c.A0 + 4)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2,(uint)(c.A0 + 4),c.V0);
                            }
                            c.V0 = memory.ReadU32((uint)((c.V0 + 608)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2,(uint)(c.V0 + 608),c.V0);
                            }
                            prev = c.V0;
                            c.V0 = c.V0 & 512;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2,2,(ushort)512,c.V0,prev);
                            }
                            // useLeaderWord follows slot 1's bit 512 when slot 0's bit was clear.
                            useLeaderWord = c.V0 != 0;
                        }
                    }
                }
                if (useLeaderWord)
                {
                    // Text word 50 is fetched, and its result is passed as A1 with record+104 as
                    // the destination.
                    c.A0 = 50;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4,c.A0);
                    }
                    c.RA = 2148036056;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31,c.RA);
                    }
                    TextSys_Word__Fi(c, m);
                    c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                    }
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5,2,c.A1);
                    }
                }
                else
                {
                    // Otherwise field 104 gets the same base+17452 entry that field 92 received,
                    // rebuilt from S2 because A1 was overwritten by the call.
                    c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                    }
                    c.V0 = c.S2 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2,18,3,c.V0,c.S2);
                    }
                    c.A1 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5,c.A1);
                    }
                    prev = c.A1;
                    c.A1 = c.A1 + 17452;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5,5,unchecked((short)((17452))),c.A1,prev);
                    }
                    lhs = c.V0;
                    rhs = c.A1;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(5,2,5,c.A1,lhs,rhs);
                    }
                }
                prev = c.A0;
                // record+104 is the destination on both paths. It also replaces the base+23612
                // entry given to field 104 when S3 bit 0 was set.
                c.A0 = c.A0 + 104;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((104))),c.A0,prev);
                }
                c.RA = 2148036096;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                func_800E6714(c, m);
                // The record pointer is fetched again after the call, and record+104 is handed to
                // a dispatched routine at a fixed address.
                c.A0 = memory.ReadU32((uint)((c.S1 + 648)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.S1 + 648),c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 104;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((104))),c.A0,prev);
                }
                c.RA = 2148036108;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31,c.RA);
                }
                Dispatcher.Call(c, m, 2147641712);
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                prev = c.V1;
                // V1 = base+3304, the table counted by GP+692. Up to three appends can go to it in
                // one call: one here, one in the S3 bit 2 block and one in the bits 3/4 block.
                c.V1 = c.V1 + 3304;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3304))),c.V1,prev);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 692)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 692),c.A0);
                }
                // GP+700 is the counter for the base+3376 table, read now so both counters are in
                // registers before the stores.
                c.A1 = memory.ReadU32((uint)((c.GP + 700)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5,(uint)(c.GP + 700),c.A1);
                }
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                // Slot address = base+3304 + count*4 using the GP+692 count. For example, a count
                // of 0 stores at base+3304 itself.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                prev = c.V1;
                c.V1 = c.V1 + 3376;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3376))),c.V1,prev);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                // The incremented GP+692 count is written back before the next append.
                memory.WriteU32((uint)((c.GP + 692)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 692), c.A0);
                }
                // The GP+688 count for the base+3268 table is loaded again. When S3 bit 0 was set,
                // it already reflects that earlier append, so this store goes to the next slot.
                c.A0 = memory.ReadU32((uint)((c.GP + 688)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 688),c.A0);
                }
                prev = c.V0;
                // Bit 2 is added to the flag word.
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)2,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // Slot address = base+3376 + count*4 using the GP+700 count.
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,5,2,c.V0,c.A1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                prev = c.V1;
                c.V1 = c.V1 + 3268;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3268))),c.V1,prev);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5,5,unchecked((short)((1))),c.A1,prev);
                }
                memory.WriteU32((uint)((c.GP + 700)), (uint)(c.A1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (5,(uint)(c.GP + 700), c.A1);
                }
                prev = c.V0;
                // Bit 8 is added to the flag word.
                c.V0 = c.V0 | 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)8,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // The object is appended to the base+3268 table using the GP+688 count loaded
                // above.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                prev = c.V0;
                // Bit 1 is ORed in here as well. When S3 bit 0 was set it is already present, so
                // ORing it again leaves the word unchanged.
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)1,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // The word at base+17592 (20 bytes past the start of the 180-byte array) decides
                // whether the addToList checks run at all. Zero skips them.
                c.V0 = c.V1 + 17572;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2,3,unchecked((short)((17572))),c.V0,c.V1);
                }
                c.V0 = memory.ReadU32((uint)((c.V0 + 20)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.V0 + 20),c.V0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                // The GP+688 count is stored as count+1 only after the flag update, but before the
                // test, so it is written on every path through this block.
                memory.WriteU32((uint)((c.GP + 688)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 688), c.A0);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2,c.V0);
                    }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2,c.V0);
                    }
                    // The word at base+17572 is read again. A value of 1 or 5 runs the slot
                    // checks, and any other value appends the object to the base+3484 table
                    // directly.
                    c.V1 = memory.ReadU32((uint)((c.V1 + 17572)));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3,(uint)(c.V1 + 17572),c.V1);
                    }
                    // addToList appends the object to the base+3484 table (counter GP+712) and
                    // sets bit 256. It stays false when a checked slot of the base+3340 table has
                    // bit 512 set.
                    bool addToList = false;
                    bool checkOwner;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2,c.V0);
                        }
                        checkOwner = true;
                    }
                    else
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2,c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V1 = 2148597760;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3,c.V1);
                            }
                            addToList = true;
                            checkOwner = false;
                        }
                        else
                        {
                            c.V1 = 2148597760;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3,c.V1);
                            }
                            checkOwner = true;
                        }
                    }
                    // The slot checks repeat the field-104 decision: slot 0's bit 512 first, then
                    // slot 1 only when the GP+696 count is 2.
                    if (checkOwner)
                    {
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3,c.V1);
                        }
                        c.V0 = memory.ReadU32((uint)((c.V1 + 3340)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2,(uint)(c.V1 + 3340),c.V0);
                        }
                        c.V0 = memory.ReadU32((uint)((c.V0 + 608)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2,(uint)(c.V0 + 608),c.V0);
                        }
                        prev = c.V0;
                        c.V0 = c.V0 & 512;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2,2,(ushort)512,c.V0,prev);
                        }
                        // With slot 0's bit 512 set, nothing is appended and flagsReady stays
                        // false, so the S3 bit 2 test is computed after the block.
                        if (c.V0 != 0)
                        {
                            c.A0 = c.V1 + 3340;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4,3,unchecked((short)((3340))),c.A0,c.V1);
                            }
                        }
                        else
                        {
                            c.A0 = c.V1 + 3340;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4,3,unchecked((short)((3340))),c.A0,c.V1);
                            }
                            c.V1 = memory.ReadU32((uint)((c.GP + 696)));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3,(uint)(c.GP + 696),c.V1);
                            }
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2,c.V0);
                            }
                            // With slot 0's bit clear and a count other than 2, slot 1 is not
                            // checked and the object is appended.
                            if (c.V1 != c.V0)
                            {
                                c.V1 = 2148597760;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3,c.V1);
                                }
                                addToList = true;
                            }
                            else
                            {
                                c.V1 = 2148597760;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(3,c.V1);
                                }
                                c.V0 = memory.ReadU32((uint)((c.A0 + 4)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2,(uint)(c.A0 + 4),c.V0);
                                }
                                c.V0 = memory.ReadU32((uint)((c.V0 + 608)));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2,(uint)(c.V0 + 608),c.V0);
                                }
                                prev = c.V0;
                                c.V0 = c.V0 & 512;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2,2,(ushort)512,c.V0,prev);
                                }
                                // Slot 1's bit 512 set means no append. The bit 2 test is computed
                                // here, and flagsReady records that it is already in V0.
                                if (c.V0 != 0)
                                {
                                    c.V0 = c.S3 & 4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2,19,(ushort)4,c.V0,c.S3);
                                    }
                                    flagsReady = true;
                                }
                                else
                                {
                                    // Slot 1's bit clear leads to an append. V0 also gets S3 & 4
                                    // here, but flagsReady stays false, so the same value is
                                    // computed again below.
                                    c.V0 = c.S3 & 4;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2,19,(ushort)4,c.V0,c.S3);
                                    }
                                    c.V1 = 2148597760;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(3,c.V1);
                                    }
                                    addToList = true;
                                }
                            }
                        }
                    }
                    if (addToList)
                    {
                        c.A0 = memory.ReadU32((uint)((c.GP + 712)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4,(uint)(c.GP + 712),c.A0);
                        }
                        prev = c.V1;
                        c.V1 = c.V1 + 3484;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3,3,unchecked((short)((3484))),c.V1,prev);
                        }
                        // Slot address = base+3484 + count*4 using the GP+712 count. When S3 bit 0
                        // was also set, this is the second append to that table in the same call.
                        c.V0 = c.A0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                        }
                        memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                        }
                        c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                        }
                        memory.WriteU32((uint)((c.GP + 712)), (uint)(c.A0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw (4,(uint)(c.GP + 712), c.A0);
                        }
                        prev = c.V0;
                        // Bit 256 is added. It may already be present from the S3 bit 0 block, in
                        // which case the word does not change.
                        c.V0 = c.V0 | 256;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2,2,(ushort)256,c.V0,prev);
                        }
                        memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                        }
                    }
                }
            }
            // The S3 bit 2 (value 4) test is computed here unless the slot-1 path already left it
            // in V0.
            if (!flagsReady)
            {
                c.V0 = c.S3 & 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)4,c.V0,c.S3);
                }
            }
            // S3 bit 2 clear skips the base+3304 and base+3412 appends.
            if (c.V0 == 0)
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
            }
            else
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 692)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 692),c.A0);
                }
                prev = c.V1;
                // Another append to the base+3304 table. It reads GP+692 again, so it goes into
                // the slot after any entry written in the S3 bit 1 block.
                c.V1 = c.V1 + 3304;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3304))),c.V1,prev);
                }
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.V1;
                // V1 = base+3412, the table counted by GP+704.
                c.V1 = c.V1 + 3412;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3412))),c.V1,prev);
                }
                memory.WriteU32((uint)((c.GP + 692)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 692), c.A0);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 704)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 704),c.A0);
                }
                prev = c.V0;
                // Bit 2 is ORed in again. It may already be present from the S3 bit 1 block.
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)2,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // Slot address = base+3412 + count*4 using the GP+704 count.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                memory.WriteU32((uint)((c.GP + 704)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 704), c.A0);
                }
                prev = c.V0;
                // Bit 16 marks the base+3412 append in the flag word.
                c.V0 = c.V0 | 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)16,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
            }
            // Value 24 tests S3 bits 3 and 4 together. Either bit alone is enough to run the
            // block.
            c.V0 = c.S3 & 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2,19,(ushort)24,c.V0,c.S3);
            }
            if (c.V0 == 0)
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
            }
            else
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 692)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 692),c.A0);
                }
                prev = c.V1;
                // A further append to the base+3304 table using the latest GP+692 count. An object
                // with S3 bits 1, 2 and 3 all set fills three consecutive slots of that table.
                c.V1 = c.V1 + 3304;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3304))),c.V1,prev);
                }
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3,c.V1);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                c.V0 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2,(uint)(c.S1 + 608),c.V0);
                }
                prev = c.V1;
                // V1 = base+3448, the table counted by GP+708.
                c.V1 = c.V1 + 3448;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3,3,unchecked((short)((3448))),c.V1,prev);
                }
                memory.WriteU32((uint)((c.GP + 692)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 692), c.A0);
                }
                c.A0 = memory.ReadU32((uint)((c.GP + 708)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4,(uint)(c.GP + 708),c.A0);
                }
                prev = c.V0;
                c.V0 = c.V0 | 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,2,(ushort)2,c.V0,prev);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // Slot address = base+3448 + count*4 using the GP+708 count.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2,4,2,c.V0,c.A0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
                }
                memory.WriteU32((uint)((c.V0)), (uint)(c.S1));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (17,(uint)(c.V0), c.S1);
                }
                // The flag word is read into V1 so that the bit-32 store and the bit-96 store both
                // start from the same value.
                c.V1 = memory.ReadU32((uint)((c.S1 + 608)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3,(uint)(c.S1 + 608),c.V1);
                }
                prev = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4,4,unchecked((short)((1))),c.A0,prev);
                }
                memory.WriteU32((uint)((c.GP + 708)), (uint)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (4,(uint)(c.GP + 708), c.A0);
                }
                // Bit 32 is set whenever S3 bit 3 or bit 4 is set.
                c.V0 = c.V1 | 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2,3,(ushort)32,c.V0,c.V1);
                }
                memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                }
                // S3 bit 4 (value 16) on its own decides whether bit 64 is added.
                c.V0 = c.S3 & 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2,19,(ushort)16,c.V0,c.S3);
                }
                // With bit 16 clear, the value with 96 is computed but not stored, so the flag
                // word keeps only bit 32 of the pair.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 | 96;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2,3,(ushort)96,c.V0,c.V1);
                    }
                }
                else
                {
                    // 96 is 32 plus 64, so storing it adds bit 64 on top of the bit 32 stored just
                    // above.
                    c.V0 = c.V1 | 96;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2,3,(ushort)96,c.V0,c.V1);
                    }
                    memory.WriteU32((uint)((c.S1 + 608)), (uint)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw (2,(uint)(c.S1 + 608), c.V0);
                    }
                }
            }
            // The saved registers are read back from the offsets they were written to. SP must
            // still have its lowered value here, which is why it is raised only after the last
            // load.
            c.RA = memory.ReadU32((uint)((c.SP + 32)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31,(uint)(c.SP + 32),c.RA);
            }
            c.S3 = memory.ReadU32((uint)((c.SP + 28)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19,(uint)(c.SP + 28),c.S3);
            }
            c.S2 = memory.ReadU32((uint)((c.SP + 24)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18,(uint)(c.SP + 24),c.S2);
            }
            c.S1 = memory.ReadU32((uint)((c.SP + 20)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17,(uint)(c.SP + 20),c.S1);
            }
            c.S0 = memory.ReadU32((uint)((c.SP + 16)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16,(uint)(c.SP + 16),c.S0);
            }
            prev = c.SP;
            // Raising SP by 40 undoes the frame reserved on entry, so the caller gets back the
            // stack pointer it passed in.
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29,29,unchecked((short)((40))),c.SP,prev);
            }
        }
    }
}
