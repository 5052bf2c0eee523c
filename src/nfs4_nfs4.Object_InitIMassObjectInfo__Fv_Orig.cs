/*
 * Builds a table of 32-byte entries, one for each record of type 7 in a global record list, and
 * answers queries against that table. The table pointer is kept at GP+3448 and the entry count at
 * GP+3452. Object_InitIMassObjectInfo__Fv_Orig must run first: it resets both globals, allocates
 * the table with reservememadr, and for each type-7 record stores the record pointer and fills
 * dimensions through GetObjMaxDimensions. The count getter and the dimensions getter read that
 * state, and the de-init releases the table with purgememadr. The public wrappers run an installed
 * hook from __HookSlots in place of the _Orig body when one is set.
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
        /// Walks a global list of variable-length records and adds a table entry for each record
        /// whose type byte is 7. Entry layout: word 0 is the record pointer, words 4..12 are
        /// written by GetObjMaxDimensions, and words 16..28 are zeroed. PGXP calls after each step
        /// mirror the operation for value tracking, using MIPS register numbers (2 V0, 4 A0, 5 A1,
        /// 16 S0, 17 S1, 29 SP, 31 RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_InitIMassObjectInfo__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // A1 = fixed global address; the next load turns it into the list pointer P, whose
            // first word is the record count.
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            c.A1 = b.ReadU32(c.A1 - 6236u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.A1 - 6236u, c.A1);
            // Opens a 32-byte stack frame and saves RA, S1 and S0, because the body calls other
            // functions and uses S0 and S1 as loop registers.
            uint ptr = c.SP;
            c.SP -= 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -32, c.SP, ptr);
            b.WriteU32(24 + c.SP, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, 24 + c.SP, c.RA);
            b.WriteU32(20 + c.SP, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, 20 + c.SP, c.S1);
            b.WriteU32(16 + c.SP, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, 16 + c.SP, c.S0);
            // Resets the entry count and the table pointer before any early exit, so a failed or
            // skipped build leaves count 0 and a null table.
            b.WriteU32(3452 + c.GP, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, 3452 + c.GP, 0u);
            b.WriteU32(3448 + c.GP, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, 3448 + c.GP, 0u);
            
            uint amount, amount_2;
            // Nothing is built when the list pointer is null.
            if (c.A1 != 0)
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 6240u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V0 - 6240u, c.V0);
                // A second global word, read from just below the list pointer, must also be
                // nonzero before the table is allocated.
                if (c.V0 != 0)
                {
                    // A0 = upper half plus 26660, the first argument passed to reservememadr; A2 =
                    // 0 is its third.
                    c.A0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    amount = c.A0;
                    c.A0 += 26660u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 26660, c.A0, amount);
                    // The size requested is record count × 32: one 32-byte entry for every record,
                    // not only the type-7 ones. For example, 10 records ask for 320 bytes even if
                    // only 3 match, so the matching entries always fit.
                    c.A1 = b.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, c.A1, c.A1);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(6, 0, c.A2);
                    amount_2 = c.A1;
                    c.A1 <<= 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(5, 5, 5, c.A1, amount_2);
                    // RA is set to the return address the original call would have used before the
                    // allocator is invoked.
                    c.RA = 2148166296u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    reservememadr(c, m);
                    // The allocator's result in V0 becomes the table pointer. When it is null, S1
                    // is cleared and the function returns with count 0.
                    b.WriteU32(3448 + c.GP, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, 3448 + c.GP, c.V0);
                    if (c.V0 == 0)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(17, 0, c.S1);
                    } else
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // Reloads the list pointer and its record count, since the call may have
                        // clobbered the argument registers.
                        c.V0 = b.ReadU32(c.V0 - 6236u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 - 6236u, c.V0);
                        c.V1 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.V0, c.V1);
                        // With a count of 0 or less (signed compare), S0 is set but the loop is
                        // skipped.
                        if ((int)c.V1 <= 0)
                        {
                            amount = c.V0;
                            // S0 walks the records, starting just past the 4-byte count word.
                            c.S0 = 4 + c.V0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(16, 2, 4, c.S0, amount);
                        }
                        else
                        {
                            amount = c.V0;
                            c.S0 = 4 + c.V0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(16, 2, 4, c.S0, amount);
                            // Each pass handles one record; S1 counts the records visited.
                            while (true)
                            {
                                // Gives the runtime a chance to deliver pending interrupts on
                                // every loop iteration.
                                Interrupts.Poll(c, m);
                                // The byte at offset 2 of a record is its type; only type 7 gets a
                                // table entry.
                                c.V1 = b.ReadU8(2 + c.S0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(3);
                                c.V0 = 7u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0)
                                {
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(5, 16, c.A1);
                                }
                                else
                                {
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(5, 16, c.A1);
                                    c.A0 = 2148794368u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(4, c.A0);
                                    // Sets up the call's arguments: A0 is a word read from another
                                    // fixed global, A1 is the record pointer, and A2 points 4
                                    // bytes into the new entry.
                                    c.A0 = b.ReadU32(c.A0 - 6212u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(4, c.A0 - 6212u, c.A0);
                                    // The new entry's address is table + count × 32. For example,
                                    // with count 2 and the table at T, the entry is at T+64 and A2
                                    // = T+68.
                                    c.V0 = b.ReadU32(3452 + c.GP);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, 3452 + c.GP, c.V0);
                                    c.V1 = b.ReadU32(3448 + c.GP);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(3, 3448 + c.GP, c.V1);
                                    amount = c.V0;
                                    c.V0 <<= 5;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(2, 2, 5, c.V0, amount);
                                    amount = c.V0;
                                    amount_2 = c.V1;
                                    c.V0 += c.V1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 2, 3, c.V0, amount, amount_2);
                                    amount = c.V0;
                                    c.A2 = 4 + c.V0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(6, 2, 4, c.A2, amount);
                                    // Word 0 of the entry holds the record pointer itself.
                                    b.WriteU32(c.V0, c.S0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(16, c.V0, c.S0);
                                    c.RA = 2148166388u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    // Expected to write the record's dimensions through A2, into
                                    // entry words 4, 8 and 12, where
                                    // Object_GetIMassObjectDimensions reads them back.
                                    GetObjMaxDimensions__FPP13Trk_ObjectDefP14Trk_SimpleInstP8coorddef(c, m);
                                    // Reloads count and table from GP after the call, rather than
                                    // trusting registers, then recomputes the same entry address.
                                    c.A0 = b.ReadU32(3452 + c.GP);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(4, 3452 + c.GP, c.A0);
                                    c.V1 = b.ReadU32(3448 + c.GP);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(3, 3448 + c.GP, c.V1);
                                    amount = c.A0;
                                    c.V0 = c.A0 << 5;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sll(2, 4, 5, c.V0, amount);
                                    amount = c.V0;
                                    amount_2 = c.V1;
                                    c.V0 += c.V1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Add(2, 2, 3, c.V0, amount, amount_2);
                                    amount = c.A0;
                                    c.A0 += 1u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(4, 4, 1, c.A0, amount);
                                    // Zeroes the last 16 bytes of the entry (offsets 16 to 28).
                                    b.WriteU32(16 + c.V0, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(0, 16 + c.V0, 0u);
                                    b.WriteU32(20 + c.V0, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(0, 20 + c.V0, 0u);
                                    b.WriteU32(24 + c.V0, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(0, 24 + c.V0, 0u);
                                    b.WriteU32(28 + c.V0, 0u);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(0, 28 + c.V0, 0u);
                                    // Stores count + 1 only after the entry is complete.
                                    b.WriteU32(3452 + c.GP, c.A0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(4, 3452 + c.GP, c.A0);
                                }
                                amount = c.S1;
                                c.S1 += 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(17, 17, 1, c.S1, amount);
                                c.V0 = 2148794368u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = b.ReadU32(c.V0 - 6236u);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 - 6236u, c.V0);
                                // The signed halfword at offset 0 of each record is its size in
                                // bytes. It is sign-extended and used to advance S0 to the next
                                // record.
                                c.V1 = (uint)(short)b.ReadU16(c.S0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(3, c.S0, c.V1);
                                c.V0 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0, c.V0);
                                uint amount_3 = c.S1;
                                uint amount_4 = c.V0;
                                // Signed test visited < count. The count is re-read from the list
                                // each pass, so the loop stops once every record has been visited.
                                c.V0 = (uint)((int)amount_3 < (int)amount_4 ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Slt(2, 17, 2, c.V0, amount_3, amount_4);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                uint amount_5 = c.S0;
                                uint amount_6 = c.V1;
                                // Advances to the next record only when the loop continues.
                                c.S0 += c.V1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Add(16, 16, 3, c.S0, amount_5, amount_6);
                            }
                            // A final advance past the last record; S0 is restored from the stack
                            // below, so the caller never sees this value.
                            uint amount_7 = c.S0;
                            uint amount_8 = c.V1;
                            c.S0 += c.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(16, 16, 3, c.S0, amount_7, amount_8);
                        }
                    }
                }
                else
                {
                    // The path where the second global is zero only loads A0; no table is
                    // allocated, so count and pointer stay 0.
                    c.A0 = 2147811328u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                }
            }
            // Restores the saved registers and releases the 32-byte frame in reverse order of the
            // prologue.
            c.RA = b.ReadU32(24 + c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, 24 + c.SP, c.RA);
            c.S1 = b.ReadU32(20 + c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, 20 + c.SP, c.S1);
            c.S0 = b.ReadU32(16 + c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, 16 + c.SP, c.S0);
            uint amount_9 = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 32, c.SP, amount_9);
        }

        /// <summary>
        /// Runs the hook in slot 1024 in place of the original when one is installed; otherwise
        /// runs the original.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1024)]
        public static void Object_DeInitIMassObjectInfo__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1024];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Object_DeInitIMassObjectInfo__Fv_Orig(c, m);
        }

        /// <summary>
        /// Releases the table built by Object_InitIMassObjectInfo__Fv_Orig by passing its pointer
        /// in A0 to purgememadr. When the pointer is null, no call is made. Neither GP+3448 nor
        /// GP+3452 is written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_DeInitIMassObjectInfo__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.A0 = b.ReadU32(3448 + c.GP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, 3448 + c.GP, c.A0);
            // A 24-byte frame is opened and RA saved at SP+16 on both paths, so the single
            // epilogue below works for either branch.
            uint ptr = c.SP;
            c.SP -= 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, ptr);
            if (c.A0 == 0)
            {
                b.WriteU32(16 + c.SP, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, 16 + c.SP, c.RA);
            } else
            {
                b.WriteU32(16 + c.SP, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, 16 + c.SP, c.RA);
                c.RA = 2148166508u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.RA = b.ReadU32(16 + c.SP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, 16 + c.SP, c.RA);
            uint amount = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, amount);
        }

        /// <summary>
        /// Hook dispatch for slot 1025, falling back to func_800A6B7C_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1025)]
        public static void func_800A6B7C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1025];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_800A6B7C_Orig(c, m);
        }

        /// <summary>
        /// Returns the number of entries built by Object_InitIMassObjectInfo__Fv_Orig, read from
        /// GP+3452 into V0. It reports 0 when the build found no type-7 records or did not
        /// allocate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A6B7C_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = b.ReadU32(3452 + c.GP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, 3452 + c.GP, c.V0);
        }

        /// <summary>
        /// Hook dispatch for slot 1026, falling back to the _Orig version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1026)]
        public static void Object_GetIMassObjectDimensions__FiP8coorddef(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1026];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Object_GetIMassObjectDimensions__FiP8coorddef_Orig(c, m);
        }

        /// <summary>
        /// Copies the three dimension words of entry A0 into the 12-byte output at A1. Valid
        /// indices are 0 to count − 1 for a built table; the index is not checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_GetIMassObjectDimensions__FiP8coorddef_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = b.ReadU32(3448 + c.GP);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, 3448 + c.GP, c.V0);
            uint amount = c.A0;
            // The entry address is table + index × 32, and the source words are at offsets 4, 8
            // and 12. For example, index 3 with the table at T reads T+100, T+104 and T+108.
            c.A0 <<= 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 5, c.A0, amount);
            uint amount_2 = c.A0;
            uint amount_3 = c.V0;
            c.A0 += c.V0;
            if(Pgxp.CpuTracking)
                PgxpCpu.Add(4, 4, 2, c.A0, amount_2, amount_3);
            c.V1 = b.ReadU32(4 + c.A0);
            if(Pgxp.CpuTracking)
                PgxpCpu.Lw(3, 4 + c.A0, c.V1);
            c.A2 = b.ReadU32(8 + c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, 8 + c.A0, c.A2);
            c.A3 = b.ReadU32(12 + c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(7, 12 + c.A0, c.A3);
            // Writes the three words to A1+0, A1+4 and A1+8 in the same order they were read.
            b.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A1, c.V1);
            b.WriteU32(4 + c.A1, c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(6, 4 + c.A1, c.A2);
            b.WriteU32(8 + c.A1, c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(7, 8 + c.A1, c.A3);
        }

        /// <summary>
        /// Hook dispatch for slot 1027. With no hook installed, it calls
        /// Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1_Orig with the same context and
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1027)]
        public static void Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1027];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1_Orig(c, m);
        }
    }
}
