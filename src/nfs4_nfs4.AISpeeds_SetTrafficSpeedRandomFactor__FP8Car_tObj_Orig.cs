/*
 * Ports three AI speed routines that work on emulated memory through CpuContext registers and a
 * PSMemory view, mirroring each step to PgxpCpu only while Pgxp.CpuTracking is set. One routine
 * advances a multiply-based state word and uses bits of the product to pick one of four table
 * words for a car. A second clears a four-word record and refills it by scanning a car pointer
 * array, also chaining the flagged cars together. A third maps two AIScript_DoReAction results to
 * one of three constants. Each entry point with a HookSlot attribute checks __HookSlots first and
 * runs its _Orig body only when no delegate is registered; arguments arrive in A0 and A1 and
 * results leave in V0.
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
        /// Steps a stored state word and writes one of four table words into the car object passed
        /// in A0, at offset +0x590.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_SetTrafficSpeedRandomFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // The state word at 0x80140000 - 0x1C2C is multiplied, signed, by the word at -0x1C24;
            // only LO, the low 32 bits of the product, is read afterwards, and HI is left unused.
            c.V1 = unchecked(0 + 0x80140000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = __mem.ReadU32(c.V1 - 0x1C2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1C2Cu, c.V1);
            c.V0 = unchecked(0 + 0x80140000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = __mem.ReadU32(c.V0 - 0x1C24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1C24u, c.V0);
            uint u0 = c.V1;
            uint u1 = c.V0;
            long i64 = (long)(int)(u0) * (long)(int)(u1);
            c.LO = (uint)i64;
            c.HI = (uint)(i64 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, u0, u1, true);
            // The 16-byte frame holds exactly the four words copied from the table at 0x80055CB0,
            // so any index of 0, 4, 8 or 12 reads inside the frame.
            uint u2 = c.SP;
            c.SP = unchecked(c.SP + 0xFFFFFFF0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 + 0xFFF0u)), c.SP, u2);
            c.V0 = unchecked(0 + 0x80050000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint u3 = c.V0;
            c.T0 = unchecked(c.V0 + 0x5CB0u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(0 + 0x5CB0u)), c.T0, u3);
            c.A1 = __mem.ReadU32(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
            c.A2 = __mem.ReadU32(c.T0 + 0x4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 0x4u, c.A2);
            c.A3 = __mem.ReadU32(c.T0 + 0x8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T0 + 0x8u, c.A3);
            __mem.WriteU32(c.SP, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP, c.A1);
            __mem.WriteU32(c.SP + 0x4u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x4u, c.A2);
            __mem.WriteU32(c.SP + 0x8u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0x8u, c.A3);
            c.A1 = __mem.ReadU32(c.T0 + 0xCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 0xCu, c.A1);
            __mem.WriteU32(c.SP + 0xCu, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0xCu, c.A1);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            // Shifting right by 6 and masking with 0xC turns bits 8 and 9 of the product into a
            // byte offset of 0, 4, 8 or 12; for example LO = 0x12345 becomes 0x48D after the shift
            // and 0xC after the mask, picking the fourth word.
            uint u4 = c.V1;
            c.V0 = c.V1 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 6, c.V0, u4);
            uint u5 = c.V0;
            c.V0 = c.V0 & 0xC;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0xC), c.V0, u5);
            uint u6 = c.SP;
            uint u7 = c.V0;
            c.V0 = u6 + u7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, u6, u7);
            c.V0 = __mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // The full product is stored at -0x1C28, while only its low 16 bits become the new
            // state at -0x1C2C, so the next call starts from a value no larger than 0xFFFF.
            c.At = unchecked(0 + 0x80140000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            __mem.WriteU32(c.At - 0x1C28u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x1C28u, c.V1);
            uint u8 = c.V1;
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)0xFFFF), c.V1, u8);
            c.At = unchecked(0 + 0x80140000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            __mem.WriteU32(c.At - 0x1C2Cu, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 0x1C2Cu, c.V1);
            __mem.WriteU32(c.A0 + 0x590u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x590u, c.V0);
            // Releases the 16-byte frame; the copied table words are not needed after the pick.
            uint u9 = c.SP;
            c.SP = c.SP + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x10u), c.SP, u9);
        }

        /// <summary>
        /// Hook slot 348: a registered delegate fully replaces the original body, which then does
        /// not run for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(348)]
        public static void AISpeeds_MaintainLeaderBoard__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[348];
            if (__hook != null) { __hook(c, m); return; }
            AISpeeds_MaintainLeaderBoard__Fv_Orig(c, m);
        }
        /// <summary>
        /// Clears the four-word record at 0x8010EA00 and refills it by scanning the car pointer
        /// array at 0x80110DE4 from its last entry down to index 0, testing bits 0, 3 and 2 of each
        /// car's flag word at +0x260.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_MaintainLeaderBoard__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // A3 counts cars with bit 3 and T0 holds the car linked just before; both start at
            // zero, so the first linked car gets ordinal 0 and a zero back link.
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.T0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 7, c.T0);
            c.V0 = unchecked(0 + 0x80110000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
            // A2 and T1 - 0x1600 are the same address, so the record's first word is reached both
            // ways below.
            uint u0 = c.T1;
            c.V0 = unchecked(c.T1 + 0xFFFFEA00u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, unchecked((short)(0 + 0xEA00u)), c.V0, u0);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.V0 = unchecked(0 + 0x80110000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = unchecked(0 + 0x80140000u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // V1 first holds the entry count read from 0x80140000 - 0x2518.
            c.V1 = __mem.ReadU32(c.V1 - 0x2518u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2518u, c.V1);
            uint u1 = c.V0;
            c.V0 = unchecked(c.V0 + 0xDE4u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0 + 0xDE4u)), c.V0, u1);
            __mem.WriteU32(c.T1 - 0x1600u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.T1 - 0x1600u, 0);
            __mem.WriteU32(c.A2 + 0x4u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x4u, 0);
            __mem.WriteU32(c.A2 + 0x8u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0x8u, 0);
            __mem.WriteU32(c.A2 + 0xCu, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 0xCu, 0);
            // A1 starts at count - 1 and V1 at that last entry; with a count of 3, A1 = 2 and V1 =
            // base + 8, so entries +8, +4 and +0 are visited. A count of 0 gives A1 = -1, so the
            // loop exits at once and all four words stay zero.
            uint u2 = c.V1;
            c.A1 = unchecked(c.V1 + 0xFFFFFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)(0 + 0xFFFF)), c.A1, u2);
            uint u3 = c.A1;
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, u3);
            uint u4 = c.V1;
            uint u5 = c.V0;
            c.V1 = u4 + u5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, u4, u5);
            while (true)
            {
                Interrupts.Poll(c, m);
                if ((int)(c.A1) < 0) break;
                c.A0 = __mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                c.V0 = __mem.ReadU32(c.A0 + 0x260u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x260u, c.V0);
                uint u6 = c.V0;
                c.V0 = c.V0 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x1), c.V0, u6);
                // Bit 0: the record's first word takes the first such car met whose +0x764 word is
                // zero; once set it is not replaced, so in this descending scan the
                // highest-indexed qualifying car wins.
                if (c.V0 != 0)
                {
                    c.V0 = __mem.ReadU32(c.T1 - 0x1600u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 - 0x1600u, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = __mem.ReadU32(c.A0 + 0x764u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x764u, c.V0);
                        if (c.V0 == 0)
                        {
                            __mem.WriteU32(c.T1 - 0x1600u, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.T1 - 0x1600u, c.A0);
                        }
                    }
                }
                c.V0 = __mem.ReadU32(c.A0 + 0x260u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x260u, c.V0);
                uint u7 = c.V0;
                c.V0 = c.V0 & 0x8;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x8), c.V0, u7);
                // Bit 3: the car's +0x768 gets the car linked before it, its +0x774 gets its
                // ordinal, the record's +8 keeps the first linked car and +0xC is overwritten each
                // time, ending on the last one.
                if (c.V0 != 0)
                {
                    __mem.WriteU32(c.A0 + 0x768u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 0x768u, c.T0);
                    c.T0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
                    __mem.WriteU32(c.A0 + 0x774u, c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 0x774u, c.A3);
                    c.V0 = __mem.ReadU32(c.A2 + 0x8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0x8u, c.V0);
                    // A3 rises by one in both branches; only the empty-head case also writes the
                    // record's +8.
                    if (c.V0 != 0)
                    {
                        uint u8 = c.A3;
                        c.A3 = c.A3 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x1u), c.A3, u8);
                    }
                    else
                    {
                        uint u9 = c.A3;
                        c.A3 = c.A3 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)0x1u), c.A3, u9);
                        __mem.WriteU32(c.A2 + 0x8u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 0x8u, c.A0);
                    }
                    __mem.WriteU32(c.A2 + 0xCu, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 0xCu, c.A0);
                }
                c.V0 = __mem.ReadU32(c.A0 + 0x260u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x260u, c.V0);
                uint u10 = c.V0;
                c.V0 = c.V0 & 0x4;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x4), c.V0, u10);
                // Bit 2: the record's +4 keeps only the first car met with this bit. One car can
                // match several bits and appear in more than one word.
                if (c.V0 != 0)
                {
                    c.V0 = __mem.ReadU32(c.A2 + 0x4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 0x4u, c.V0);
                    if (c.V0 == 0)
                    {
                        __mem.WriteU32(c.A2 + 0x4u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 0x4u, c.A0);
                    }
                }
                // Moves pointer and index back one entry together; the loop ends once A1 drops
                // below zero.
                uint u11 = c.V1;
                c.V1 = c.V1 + 0xFFFFFFFCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0 + 0xFFFC)), c.V1, u11);
                uint u12 = c.A1;
                c.A1 = c.A1 + 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0 + 0xFFFF)), c.A1, u12);
            }
        }
        /// <summary>
        /// Hook slot 349: a registered delegate runs instead of
        /// AISpeeds_GetScriptFactor__FP8Car_tObj_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(349)]
        public static void AISpeeds_GetScriptFactor__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[349];
            if (__hook != null) { __hook(c, m); return; }
            AISpeeds_GetScriptFactor__FP8Car_tObj_Orig(c, m);
        }
        /// <summary>
        /// Returns in V0 one of three constants, chosen from AIScript_DoReAction results on the
        /// structure at car + 0x4F4, where the car arrives in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_GetScriptFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory __mem = (PSMemory)m;
            // The 32-byte frame saves S0, S1 and RA at +0x10, +0x14 and +0x18, since S0 and S1 are
            // reused for state and RA is overwritten before each call.
            uint u0 = c.SP;
            c.SP = c.SP + 0xFFFFFFE0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0 + 0xFFE0u)), c.SP, u0);
            __mem.WriteU32(c.SP + 0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
            uint u1 = c.A0;
            c.S0 = c.A0 + 0x4F4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, unchecked((short)(0 + 0x4F4u)), c.S0, u1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The first call passes A1 = 4; its V0 result is kept in S1 for the comparisons below.
            c.A1 = 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            __mem.WriteU32(c.SP + 0x18u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18u, c.RA);
            __mem.WriteU32(c.SP + 0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
            c.RA = unchecked(0 + 0x8006F8C4u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.V0 = unchecked(0 + 0xFFFFFFFFu);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Any first result other than 0xFFFFFFFF gives 0x18000, which is 0x10000 with 0x8000
            // or-ed in, and no second call is made.
            if (c.S1 != c.V0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 0 + 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint u3 = c.V0;
                c.V0 = c.V0 | 0x8000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0x8000), c.V0, u3);
            }
            else
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Only when the first result is 0xFFFFFFFF is a second call made, with A1 = 0x10.
                c.A1 = 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = unchecked(0 + 0x8006F8DCu);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // S1 is 0xFFFFFFFF here, so this tests the second result against 0xFFFFFFFF: any
                // other value gives 0x8000, while a second 0xFFFFFFFF gives 0x10000 because the
                // 0x8000 written first is overwritten.
                if (c.V1 != c.S1)
                {
                    c.V0 = 0 + 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)0x8000u), c.V0, 0);
                }
                else
                {
                    c.V0 = 0 + 0x8000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)0x8000u), c.V0, 0);
                    c.V0 = 0 + 0x10000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // Restores RA, S1 and S0 and releases the frame; V0 is not touched, so the chosen
            // constant reaches the caller.
            c.RA = __mem.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18u, c.RA);
            c.S1 = __mem.ReadU32(c.SP + 0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
            c.S0 = __mem.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
            uint u2 = c.SP;
            c.SP = c.SP + 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x20u), c.SP, u2);
        }
        /// <summary>
        /// Hook slot 350: a registered delegate runs instead of func_8006F90C_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(350)]
        public static void func_8006F90C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[350];
            if (__hook != null) { __hook(c, m); return; }
            func_8006F90C_Orig(c, m);
        }
    }
}
