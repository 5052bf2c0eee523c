/*
 * Runs an interactive dialog's blocking loop on the emulated CPU context, with the dialog object's
 * address arriving in A0 and held in S3 throughout. The dialog is marked active at offset 156,
 * shown, and given an initial call through the table it points to at offset 96. Each pass of the
 * loop then reads a key for indexes 0 and 1, routes key 4 to an object taken from the global at
 * S5+6568, hands nonzero keys to the dialog's handler, and calls func_80013894, until the word at
 * offset 152 becomes nonzero. On exit it plays sound 0, hides the dialog and returns the halfword
 * at offset 138 in V0. A separate entry point lets hook slot 93 replace
 * CalculateDimensions__12tDialogYesNo_Orig.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Every register and memory step below is followed by a PgxpCpu call guarded by
        /// Pgxp.CpuTracking, which passes the register numbers (29 SP, 31 RA, 16–23 S0–S7, 2 V0,
        /// 4–7 A0–A3) and the values involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Run__18tDialogInteractive_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory makes this
            // throw InvalidCastException.
            PSMemory pm = (PSMemory)m;
            uint sp_2 = c.SP;
            {
                // Opens a 72-byte frame: S0–S7 and RA are saved at offsets 32–64, offset 24 is a
                // scratch word, and offsets 16 and 20 hold one key slot per index.
                uint res3 = c.SP - 72u;
                c.SP = res3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, sp_2);
            }
            pm.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            // S3 keeps the dialog pointer across every call below, because A0 is overwritten with
            // each call's argument.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            c.V0 = (uint)(long)(int)(1 & 0XFFFFFFFFUL);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU32(c.SP + 64, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            pm.WriteU32(c.SP + 60, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
            pm.WriteU32(c.SP + 56, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            pm.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            pm.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            pm.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            pm.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            pm.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // Sets the active flag at offset 156 to 1. It is cleared again just before the
            // function returns.
            pm.WriteU32(c.S3 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 156, c.V0);
            // Before each direct or dispatched call, RA is loaded with the return address that the
            // called code expects.
            c.RA = 2147588448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still equals S3 here, so Display__11tDialogBase acts on this dialog.
            Display__11tDialogBase(c, m);
            uint sp_3 = c.SP;
            {
                long res5 = (long)sp_3 + (long)16L;
                // S7 = SP+16 is the base of the two one-word key slots that the inner loop fills.
                c.S7 = (uint)res5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, (short)16, c.S7, sp_3);
            }
            // S4 stays at 1 for the whole loop. It is the value stored into a slot once its key
            // has been dealt with, or when no key came back.
            c.S4 = (uint)(long)(int)(1 & 0XFFFFFFFFUL);
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.V0 = pm.ReadU32(c.S3 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 96, c.V0);
            c.S5 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            // Table entries are read as a pair: a signed 16-bit offset that is added to the object
            // pointer to form A0, and a routine address in the following word. Here that is
            // entries 80 and 84 of the table at offset 96.
            c.A0 = (uint)(short)pm.ReadU16(c.V0 + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 80, c.A0);
            c.V0 = pm.ReadU32(c.V0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 84, c.V0);
            {
                uint addr6 = c.S3;
                uint addr7 = c.A0;
                c.A0 = addr6 + addr7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, addr6, addr7);
            }
            c.RA = 2147588484u;
            // Dispatcher.Call runs whatever routine sits at the address in V0, so the target comes
            // from memory at run time rather than from this code.
            Dispatcher.Call(c, m, c.V0);
            // The word at offset 152 is cleared before the loop starts. The outer loop only ends
            // once code that runs inside the loop makes it nonzero.
            pm.WriteU32(c.S3 + 152, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 152, 0u);
            uint addr9;
            uint addr10;
            uint addr11;
            uint addr12;
            uint addr13;
            uint addr14;
            uint addr15;
            uint addr16;
            uint addr17;
            uint addr18;
            uint addr19;
            uint addr20;
            uint addr21;
            uint addr22;
            uint addr23;
            uint addr24;
            uint addr25;
            for (; ; )
            {
                // Interrupts.Poll runs at the top of each pass, so pending interrupts are serviced
                // while the loop spins.
                Interrupts.Poll(c, m);
                c.V0 = pm.ReadU32(c.S3 + 152);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 152, c.V0);
                if (c.V0 != 0)
                {
                    c.S6 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                    break;
                }
                // S6 = -1 becomes A1, the second argument to FEInput_GetKeyFromPlayer__F7tPlayerl,
                // for both indexes.
                c.S6 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                // The scratch word at SP+24 is reset before each pass. Its address is passed as A3
                // to both dispatched handlers.
                pm.WriteU32(c.SP + 24, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0u);
                // Three parallel counters start here: S1 is the index (0, 1), S0 is the address of
                // that index's slot (SP+16, SP+20), and S2 is the byte offset (0, 4) into the
                // global's per-index array.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S0 = c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 23, c.S0);
                c.S2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 17, c.S2);
                for (; ; )
                {
                    Interrupts.Poll(c, m);
                    addr9 = c.S1;
                    // This is a signed test, so exactly two iterations run, for S1 = 0 and S1 = 1.
                    c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, addr9);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        break;
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.RA = 2147588540u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FEInput_GetKeyFromPlayer__F7tPlayerl(c, m);
                    // A returned key of 0 is written and then overwritten with 1. For example, a
                    // return of 0 leaves the slot at 1, while a return of 7 leaves it at 7.
                    if (c.V0 != 0)
                    {
                        pm.WriteU32(c.S0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                    }
                    else
                    {
                        pm.WriteU32(c.S0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                        pm.WriteU32(c.S0, c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0, c.S4);
                    }
                    c.V1 = pm.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = (uint)(long)(int)(4 & 0XFFFFFFFFUL);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Key 4 is handled separately, by an object held in the global structure.
                    if (c.V1 == c.V0)
                    {
                        // Loads the global pointer word at S5+6568. The same word is reloaded
                        // where it is needed, because calls in between may change it.
                        c.A0 = pm.ReadU32(c.S5 + 6568);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 6568, c.A0);
                        c.V0 = pm.ReadU32(c.A0 + 456);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 456, c.V0);
                        // If the word at offset 456 of the global is nonzero, V1 stays 0 and
                        // routing is skipped. Otherwise V1 becomes 1 only when the per-index
                        // object pointer at global+S2+4 is nonzero.
                        if (c.V0 != 0)
                        {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        }
                        else
                        {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            addr10 = c.A0;
                            addr11 = c.S2;
                            c.V0 = addr10 + addr11;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 18, c.V0, addr10, addr11);
                            c.V0 = pm.ReadU32(c.V0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                            addr12 = c.V1;
                            addr13 = c.V0;
                            c.V1 = (uint)(addr12 < addr13 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, addr12, addr13);
                        }
                        if (c.V1 == 0)
                        {
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        }
                        else
                        {
                            // Calls the per-index object's routine through its table at offset
                            // 104, entries 24 and 28. The arguments are A1 = index, A2 = slot
                            // address and A3 = SP+24.
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            addr14 = c.A0;
                            addr15 = c.S2;
                            c.V0 = addr14 + addr15;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 18, c.V0, addr14, addr15);
                            c.V1 = pm.ReadU32(c.V0 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                            c.A2 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                            c.V0 = pm.ReadU32(c.V1 + 104);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                            addr16 = c.SP;
                            ulong res16b = (ulong)c.SP + (ulong)24L;
                            c.A3 = (uint)res16b;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, c.A3, addr16);
                            c.A0 = (uint)(short)pm.ReadU16(c.V0 + 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24, c.A0);
                            c.V0 = pm.ReadU32(c.V0 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28, c.V0);
                            {
                                addr17 = c.V1;
                                addr18 = c.A0;
                                c.A0 = addr17 + addr18;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, addr17, addr18);
                            }
                            c.RA = 2147588656u;
                            Dispatcher.Call(c, m, c.V0);
                            // After routing, the slot is set to 1 so that key 4 is not treated as
                            // an unhandled key below.
                            pm.WriteU32(c.S0, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0, c.S4);
                        }
                    }
                    c.V0 = pm.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    // Reached for any slot value other than 1. A0 becomes global+344, and if the
                    // word at global+344+112 is nonzero, Hide__11tDialogBase is called on that
                    // embedded object and the slot is set to 1.
                    if (c.V0 != c.S4)
                    {
                        c.V0 = pm.ReadU32(c.S5 + 6568);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 6568, c.V0);
                        addr19 = c.V0;
                        {
                            long res27 = (long)addr19 + (long)344L;
                            c.A0 = (uint)res27;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)344, c.A0, addr19);
                        }
                        c.V0 = pm.ReadU32(c.A0 + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 112, c.V0);
                        if (c.V0 != 0)
                        {
                            c.RA = 2147588712u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Hide__11tDialogBase(c, m);
                            pm.WriteU32(c.S0, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0, c.S4);
                        }
                        // Reloads the slot because the Hide call may have changed it. On the path
                        // where the slot equalled 1, V0 already holds 1 from the earlier read.
                        c.V0 = pm.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                    }
                    if (c.V0 == 0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    }
                    else
                    {
                        // Calls the dialog's own handler through its table at offset 96, entries
                        // 72 and 76, with A1 = index, A2 = slot address and A3 = SP+24. This is
                        // the routine that can set offset 152 and end the outer loop.
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.A2 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                        c.V0 = pm.ReadU32(c.S3 + 96);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 96, c.V0);
                        addr20 = c.SP;
                        ulong res19b = (ulong)c.SP + (ulong)24L;
                        c.A3 = (uint)res19b;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)24, c.A3, addr20);
                        c.A0 = (uint)(short)pm.ReadU16(c.V0 + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 72, c.A0);
                        c.V0 = pm.ReadU32(c.V0 + 76);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 76, c.V0);
                        {
                            addr21 = c.S3;
                            addr22 = c.A0;
                            c.A0 = addr21 + addr22;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, addr21, addr22);
                        }
                        c.RA = 2147588764u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    {
                        // Moves on to the next index by advancing the slot address and the array
                        // offset by 4 and the index by 1.
                        addr23 = c.S0;
                        ulong res21 = (ulong)c.S0 + (ulong)4L;
                        c.S0 = (uint)res21;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, addr23);
                    }
                    {
                        addr24 = c.S2;
                        ulong res22 = (ulong)c.S2 + (ulong)4L;
                        c.S2 = (uint)res22;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, addr24);
                    }
                    {
                        addr25 = c.S1;
                        ulong res23 = (ulong)c.S1 + (ulong)1L;
                        c.S1 = (uint)res23;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, addr25);
                    }
                }
                // After both indexes, func_80013894 is called with the current global pointer,
                // once per pass.
                c.A0 = pm.ReadU32(c.S5 + 6568);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 6568, c.A0);
                c.RA = 2147588792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013894(c, m);
            }
            // The exit path starts once offset 152 is nonzero. AudioCmn_PlayFESFX__Fi is called
            // with argument 0.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147588808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 2147588816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Hide__11tDialogBase is called on the dialog itself here, unlike the call in the
            // loop, which targets global+344.
            Hide__11tDialogBase(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = pm.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
            c.RA = 2147588832u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
            // The signed halfword at offset 138 is loaded into V0 as the return value. The
            // epilogue below does not change V0.
            c.V0 = (uint)(short)pm.ReadU16(c.S3 + 138);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 138, c.V0);
            // Clears the active flag that was set at the start of the function.
            pm.WriteU32(c.S3 + 156, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 156, 0u);
            // Restores RA and S0–S7 from the frame offsets where they were saved, then releases
            // the 72-byte frame.
            c.RA = pm.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            c.S7 = pm.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
            c.S6 = pm.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = pm.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = pm.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = pm.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = pm.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = pm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = pm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint sp_24 = c.SP;
            {
                ulong res26 = (ulong)c.SP + (ulong)72L;
                c.SP = (uint)res26;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, sp_24);
            }
        }

        /// <summary>
        /// If a hook is registered in slot 93, it runs in place of
        /// CalculateDimensions__12tDialogYesNo_Orig and the original is skipped. If the slot is
        /// null, the original runs. The slot is read once per call, so a hook installed or removed
        /// between calls takes effect on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(93)]
        public static void CalculateDimensions__12tDialogYesNo(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[93];
            if (hook != null) { hook(c, m); return; }
            CalculateDimensions__12tDialogYesNo_Orig(c, m);
        }
    }
}
