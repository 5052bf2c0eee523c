/*
 * Picks an index into a 16-entry table of 0x3C-byte records whose base is 0x80150000 - 0x6C64,
 * where the word at the base is a count, and returns that index in V0 or -1 if no entry qualifies.
 * If the count is below 16, the first entry whose halfword at +8 is zero is returned as is.
 * Otherwise a second pass reads the current tick from gettick and reclaims the first entry whose
 * time since its stored word at +12 exceeds the halfword at +2 of the record that +16 points to. A
 * third pass reclaims the first entry whose pointed-to halfword at +4 is not above the argument in
 * A0. A reclaimed entry has +8 cleared and the count lowered by one. SPCH_AddEvent runs a
 * registered hook in slot 0x6F1 in place of SPCH_AddEvent_Orig, or that original when the slot is
 * empty.
 */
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
        /// Takes its argument in A0 and returns in V0, as the guest code does; every Pgxp call only
        /// mirrors the step before it when tracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_FindEventSlot_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // Opens a 32-byte guest stack frame holding S0 at +16, S1 at +20 and RA at +24, and
            // all three are reloaded before SP is restored.
            uint oldSP = c.SP;
            c.SP -= 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, oldSP); }
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            // The argument is kept in S1 because A0 becomes the table pointer and gettick may
            // clobber the argument registers.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            c.A0 = 0x80150000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // The word at the table base is the count compared against 16 here and decremented on
            // reclaim.
            c.V0 = b.ReadU32(c.A0 - 0x6C64);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 - 0x6C64, c.V0); }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // S0 carries the result, and -1 survives to the end only if all three passes find
            // nothing.
            c.S0 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
            uint Pre_sltiValue = c.V0;
            // Signed compare, so a count of 15 or a negative count leads to the free-slot scan,
            // while 16 or more goes straight to reclaiming.
            c.V0 = (uint)(((int)c.V0) < 0x10 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)0x10, c.V0, Pre_sltiValue); }
            bool slotFound = false;
            if (c.V0 == 0u)
            {
                // RA is stored on both paths because gettick is called later on either one.
                b.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            }
            else
            {
                b.WriteU32(c.SP + 24, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
                c.V1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                uint Pre_addiu2Value22 = c.A0;
                // Entry i is addressed as base + i*0x3C, so its fields are read at base + i*0x3C +
                // 8, +12 and +16.
                c.A0 = c.A0 - 0x6C64;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -27748, c.A0, Pre_addiu2Value22); }
                for (; ; )
                {
                    // Lets pending interrupts run during each pass of the loop.
                    Interrupts.Poll(c, m); // LOOP POLL
                    c.V0 = b.ReadU16(c.A0 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    // A zero halfword at +8 marks the entry as free; e.g. entries 0 and 1 nonzero
                    // and entry 2 zero returns 2.
                    if (c.V0 == 0u)
                    {
                        // A free entry is returned without changing the count.
                        c.S0 = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
                        slotFound = true;
                        break;
                    }
                    uint Pre_addiu3Value58 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, Pre_addiu3Value58); }
                    uint Pre_sltiValue2 = c.V1;
                    // Stops after index 15, so exactly 16 entries are checked.
                    c.V0 = (uint)(((int)c.V1) < 0x10 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)0x10, c.V0, Pre_sltiValue2); }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint Pre_addiu4Value47 = c.A0;
                    c.A0 = c.A0 + 0x3C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiu4Value47); }
                }
                if (!slotFound)
                {
                    // Leaves A0 one stride further, matching the register the guest code has after
                    // the loop.
                    uint Pre_addiu5Value47 = c.A0;
                    c.A0 = c.A0 + 0x3C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiu5Value47); }
                }
            }
            if (!slotFound)
            {
                // Sets the guest return address for the gettick call so RA holds the value a guest
                // call would leave.
                c.RA = 0x800E7CD4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                gettick(c, m);
                // The tick from gettick is kept in A3 for every elapsed-time test in the next
                // pass.
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 2, c.A3); }
                c.V1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                c.A2 = 0x80150000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                uint Pre_addiu5Value59 = c.A2;
                c.A0 = c.A2 - 0x6C64;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, -27748, c.A0, Pre_addiu5Value59); }
                for (; ; )
                {
                    Interrupts.Poll(c, m); // LOOP POLL
                    c.V0 = b.ReadU32(c.A0 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16, c.V0); }
                    // The halfword at +2 of the record pointed to by +16 is the allowed span; zero
                    // skips the time test for that entry.
                    c.A1 = b.ReadU16(c.V0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + 2, c.A1); }
                    if (c.A1 != 0u)
                    {
                        c.V0 = b.ReadU32(c.A0 + 12);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12, c.V0); }
                        uint Pre_sltuA = c.A3;
                        uint Pre_sltuB = c.V0;
                        // Unsigned wrap-around subtraction; e.g. tick 1000 and stored 940 give 60,
                        // and a span of 50 is below 60 so the entry is reclaimed, while a span of
                        // 60 is not.
                        c.V0 = c.A3 - c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 2, c.V0, Pre_sltuA, Pre_sltuB); }
                        uint Pre_sltuA2 = c.A1;
                        uint Pre_sltuB2 = c.V0;
                        c.V0 = (uint)((c.A1 < c.V0) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 5, 2, c.V0, Pre_sltuA2, Pre_sltuB2); }
                        if (c.V0 != 0u)
                        {
                            // Clearing +8 marks the entry free again before its index is returned.
                            b.WriteU16(c.A0 + 8, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 8, 0); }
                            c.V0 = b.ReadU32(c.A2 - 0x6C64);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 - 0x6C64, c.V0); }
                            c.S0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
                            uint Pre_addiu4Value71 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, Pre_addiu4Value71); }
                            // The count goes down by one for each reclaim, so the table's count
                            // stays in step with cleared entries.
                            b.WriteU32(c.A2 - 0x6C64, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 - 0x6C64, c.V0); }
                            slotFound = true;
                            break;
                        }
                    }
                    uint Pre_addiu8Value78 = c.V1;
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, Pre_addiu8Value78); }
                    uint Pre_sltiValue32 = c.V1;
                    c.V0 = (uint)(((int)c.V1) < 0x10 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)0x10, c.V0, Pre_sltiValue32); }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint Pre_addiu9Value15 = c.A0;
                    c.A0 = c.A0 + 0x3C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiu9Value15); }
                }
                if (!slotFound)
                {
                    uint Pre_addiuAValue15 = c.A0;
                    c.A0 = c.A0 + 0x3C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiuAValue15); }
                    c.V1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    // A1 is reloaded with the base because it held the span in the previous pass.
                    c.A1 = 0x80150000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    uint Pre_addiuCValue21 = c.A1;
                    c.A0 = c.A1 - 0x6C64;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5, -27748, c.A0, Pre_addiuCValue21); }
                    for (; ; )
                    {
                        Interrupts.Poll(c, m); // LOOP POLL
                        c.V0 = b.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 16, c.V0); }
                        // The halfword at +4 of the pointed-to record is compared with the saved
                        // argument.
                        c.V0 = b.ReadU16(c.V0 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 4, c.V0); }
                        uint Pre_sltuPtA2 = c.S1;
                        uint Pre_sltuPtB2 = c.V0;
                        // Unsigned: argument 5 against 3 gives 0 and reclaims, against 5 also
                        // reclaims, and against 7 gives 1 and moves on.
                        c.V0 = (uint)((c.S1 < c.V0) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 17, 2, c.V0, Pre_sltuPtA2, Pre_sltuPtB2); }
                        if (c.V0 == 0u)
                        {
                            b.WriteU16(c.A0 + 8, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 8, 0); }
                            c.V0 = b.ReadU32(c.A1 - 0x6C64);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 0x6C64, c.V0); }
                            c.S0 = c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
                            uint Pre_addiu5Value84 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, Pre_addiu5Value84); }
                            b.WriteU32(c.A1 - 0x6C64, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 - 0x6C64, c.V0); }
                            slotFound = true;
                            break;
                        }
                        uint Pre_addiu7Value89 = c.V1;
                        c.V1 = c.V1 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, Pre_addiu7Value89); }
                        uint Pre_sltiValue37 = c.V1;
                        c.V0 = (uint)(((int)c.V1) < 0x10 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)0x10, c.V0, Pre_sltiValue37); }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        uint Pre_addiu9Value21 = c.A0;
                        c.A0 = c.A0 + 0x3C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiu9Value21); }
                    }
                }
                if (!slotFound)
                {
                    uint Pre_addiu8Value22 = c.A0;
                    c.A0 = c.A0 + 0x3C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)0x3C, c.A0, Pre_addiu8Value22); }
                }
            }
            // Copies the chosen index, or -1, into V0 as the return value before the callee-saved
            // registers are restored.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint Pre_addiuAValue27 = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x20, c.SP, Pre_addiuAValue27); }
        }

        /// <summary>
        /// Dispatches through hook slot 0x6F1, so a mod delegate stored there replaces
        /// SPCH_AddEvent_Orig completely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x6F1)]
        public static void SPCH_AddEvent(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[0x6F1];
            // A non-null hook runs instead of the original, and the return skips
            // SPCH_AddEvent_Orig.
            if (slot != null) { slot(c, m); return; }
            SPCH_AddEvent_Orig(c, m);
        }
    }
}
