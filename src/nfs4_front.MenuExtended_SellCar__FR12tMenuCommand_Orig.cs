/*
 * Runs the sell-car menu command as translated MIPS code over a CPU context and emulated memory.
 * It also sends the buy-car command through a replaceable hook slot. The sell routine first checks
 * whether the sale should be offered. When a count from func_8001747C is below 2 and the stored
 * money word plus the used price is still under the cheapest car in stock, it only shows a message
 * dialog. Otherwise it builds a yes/no dialog in its own stack frame. On a yes answer it sells the
 * car, adds the returned amount to that money word, refreshes two screen parts and plays a sound.
 * When Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Uses the usual MIPS call convention: arguments in A0 to A2, results in V0. S0, S1, S2 and RA
    /// are saved in a 200-byte frame and restored before SP is put back, so the caller sees them
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_SellCar__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        // The frame holds the saved registers at SP+184 to SP+196. Below them, from SP+16, it
        // holds the yes/no dialog object, whose highest written field ends exactly at SP+184.
        c.SP -= 200;
        if (Pgxp.CpuTracking)
        {
            // Register 29 is SP. The tracker receives both the new and the old value, so it can
            // follow the derivation.
            PgxpCpu.Addi(29, 29, -200, c.SP, spBefore);
        }

        // V0 is reloaded with the same base at 42 and 54 because each use overwrites it with a
        // loaded value.
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        // S1 is callee-saved, so its caller value is stored before S1 becomes the manager pointer.
        // It is restored from the same slot at the end.
        mem.WriteU32(c.SP + 188, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 188, c.S1);
        }

        uint managerHi = c.V0;
        // S1 holds the manager pointer for the rest of the price check. It is the A0 argument to
        // CalcUsedPrice, func_8001747C and CheapestCarStockPrice.
        c.S1 = c.V0 + 21804;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 2, 21804, c.S1, managerHi);
        }

        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        // The byte at base+23003 becomes the second argument to CalcUsedPrice.
        c.A1 = mem.ReadU8(c.V0 + 23003);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }

        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        mem.WriteU32(c.SP + 184, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 184, c.S0);
        }

        // This is the same word that the sale path later updates through base+23952+20 =
        // base+23972.
        c.S0 = mem.ReadU32(c.V0 + 23972);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.V0 + 23972, c.S0);
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        mem.WriteU32(c.SP + 192, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 192, c.S2);
        }

        mem.WriteU32(c.SP + 196, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 196, c.RA);
        }

        // S2 starts at 0 and becomes 1 only when selling is offered. Its 0 value is also passed as
        // A1 to func_8001747C.
        c.S2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 0, c.S2);
        }

        // RA is set to the address a real jal would leave, so callees that read or save RA see the
        // expected value.
        c.RA = 2147669080u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        CalcUsedPrice__11tCarManagers(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }

        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 18, c.A1);
        }

        uint cash = c.S0;
        uint usedPrice = c.V0;
        // Sum of the stored money and the used price, wrapping at 32 bits. For example, 5000 +
        // 3000 gives 8000.
        c.S0 = cash + usedPrice;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 2, c.S0, cash, usedPrice);
        }

        c.RA = 2147669096u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_8001747C(c, m);
        uint countRaw = c.V0;
        // The shift left then arithmetic shift right keeps only the low 16 bits, sign-extended.
        // For example, 0x0001FFFF becomes -1 and 0x00010001 becomes 1.
        c.V0 <<= 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 16, c.V0, countRaw);
        }

        uint countShifted = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, countShifted);
        }

        uint count = c.V0;
        // A signed compare against 2. A count of 1, 0 or any negative value leads to the
        // stock-price check.
        c.V0 = (((int)c.V0 < 2) ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, 2, c.V0, count);
        }

        if (c.V0 != 0)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            c.RA = 2147669124u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            CheapestCarStockPrice__11tCarManager(c, m);
            uint funds = c.S0;
            uint cheapest = c.V0;
            // A signed compare. With a sum of 8000 and a cheapest price of 9000, V0 becomes 1 and
            // S2 stays 0, so only the message dialog is shown.
            c.V0 = (((int)funds < (int)cheapest) ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 16, 2, c.V0, funds, cheapest);
            }
        }

        // V0 is 0 here either when the count was 2 or more, or when the sum reached the cheapest
        // price. Either case enables the yes/no path.
        if (c.V0 == 0)
        {
            c.S2 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(18, c.S2);
            }
        }

        if (c.S2 == 0)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            // A dialog pointer is read from a global word. Adding 44 gives the object that
            // receives the text and the Display call.
            c.S0 = mem.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.V0 + 6568, c.S0);
            }

            c.A0 = 170u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            uint dialogPtr = c.S0;
            c.S0 = c.S0 + 44;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 44, c.S0, dialogPtr);
            }

            c.RA = 2147669332u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // TextSys_Word receives 170 in A0. The V0 it returns is stored at offset 144 of the
            // dialog object.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            mem.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 144, c.V0);
            }

            c.RA = 2147669344u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Display__11tDialogBase(c, m);
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            uint spBeforeDialog = c.SP;
            // The yes/no dialog lives in this frame at SP+16, so it is only valid until the
            // function returns.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, spBeforeDialog);
            }

            c.RA = 2147669156u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // A0 points at the stack object. A0 and V0 are reloaded afterwards, so nothing from
            // this call is kept except what it writes to memory.
            __12tDialogYesNo(c, m);
            c.A0 = 166u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            c.RA = 2147669164u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.TextSys_Word__Fi(c, m);
            uint spForDialog = c.SP;
            // S1 now points at the stack dialog instead of the manager. The caller's S1 is still
            // in its saved slot.
            c.S1 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 29, 16, c.S1, spForDialog);
            }

            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            // Offsets 144, 160 and 164 get the text word and the values 802 and 803. The halfword
            // at 136 is cleared before the dialog is run.
            mem.WriteU32(c.S1 + 144, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 144, c.V0);
            }

            c.V0 = 802u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            }

            c.V0 = 803u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            mem.WriteU32(c.S1 + 164, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 164, c.V0);
            }

            mem.WriteU16(c.S1 + 136, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S1 + 136, 0u);
            }

            c.RA = 2147669200u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Run__18tDialogInteractive(c, m);
            uint answer = c.V0;
            // Only the low 16 bits of the answer count. For example, 0x00010000 shifts to 0 and is
            // treated like a no.
            c.V0 <<= 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 16, c.V0, answer);
            }

            if (c.V0 == 0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            else
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                uint sellManagerHi = c.A0;
                // A0 is the manager pointer again, recomputed because S1 was reused for the
                // dialog.
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 21804, c.A0, sellManagerHi);
                }

                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // SellCar receives the byte at base+23009 in A1 and 0 in A2. It returns the sale
                // amount in V0.
                c.A1 = mem.ReadU8(c.V0 + 23009);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(5);
                }

                c.A2 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }

                c.RA = 2147669232u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                SellCar__11tCarManagerss(c, m);
                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                c.A2 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }

                uint playerHi = c.A2;
                // A2 + 20 addresses the same word loaded into S0 before the price check.
                c.A2 = c.A2 + 23952;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, 23952, c.A2, playerHi);
                }

                c.S0 = 2147811328u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(16, c.S0);
                }

                // The screen pointer is loaded from a global word before the money update, and its
                // +7620 field becomes A0 for func_800181F4.
                c.A0 = mem.ReadU32(c.S0 + 7904);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 7904, c.A0);
                }

                c.V1 = mem.ReadU32(c.A2 + 20);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A2 + 20, c.V1);
                }

                uint screenPtr = c.A0;
                c.A0 = c.A0 + 7620;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7620, c.A0, screenPtr);
                }

                uint playerCash = c.V1;
                uint salePrice = c.V0;
                // A sale amount of 3000 on a stored 5000 writes 8000 back to the word.
                c.V1 = playerCash + salePrice;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, playerCash, salePrice);
                }

                mem.WriteU32(c.A2 + 20, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A2 + 20, c.V1);
                }

                c.RA = 2147669272u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                // Called with A1 still 0 from 384, since nothing in between writes A1.
                func_800181F4(c, m);
                // The pointer is read again because the call may change A0 and the memory it
                // points to. S0 still holds the base, because callees preserve it.
                c.A0 = mem.ReadU32(c.S0 + 7904);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 7904, c.A0);
                }

                c.A1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }

                uint refreshScreenPtr = c.A0;
                c.A0 = c.A0 + 7620;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 7620, c.A0, refreshScreenPtr);
                }

                c.RA = 2147669288u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                func_800181D4(c, m);
                // AudioCmn_PlayFESFX receives 26 as its A0 argument.
                c.A0 = 26u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                c.RA = 2147669296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            }

            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }

            // ___7tScreen is called on the stack dialog with A1 = 2. This happens whichever answer
            // was given, before the frame is released.
            c.A1 = 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.RA = 2147669308u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            ___7tScreen(c, m);
        }

        // Restores RA, S2, S1 and S0 from the slots filled in the prologue, then pops the 200-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 196);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 196, c.RA);
        }

        c.S2 = mem.ReadU32(c.SP + 192);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 192, c.S2);
        }

        c.S1 = mem.ReadU32(c.SP + 188);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 188, c.S1);
        }

        c.S0 = mem.ReadU32(c.SP + 184);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 184, c.S0);
        }

        uint spAfter = c.SP;
        c.SP = c.SP + 200;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 200, c.SP, spAfter);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(491)]
    public static void MenuExtended_BuyCar__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        // When slot 491 holds an action, that action fully replaces the built-in routine and the
        // original is not called.
        System.Action<CpuContext, IMemory> action = __HookSlots[491];
        if (action != null)
        {
            action(c, m);
            return;
        }

        // With no hook installed, the built-in translated routine runs with the same context and
        // memory.
        MenuExtended_BuyCar__FR12tMenuCommand_Orig(c, m);
    }
}
