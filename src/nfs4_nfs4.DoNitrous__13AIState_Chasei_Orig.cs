/*
 * Runs a MIPS-style routine against a CpuContext register file and PSMemory, followed by a
 * hook-dispatch wrapper. DoNitrous__13AIState_Chasei_Orig takes an object pointer in A0 and a
 * value in A1. When the object's word at +124 is positive and a global word is not below the
 * object's word at +140, it stores two preset words into the record that the object's first word
 * points to. It then walks a global table, calling AIWorld_ApxSplineDistance__FP8Car_tObjT0 per
 * entry and overwriting both words with 65536 when the scaled result falls inside a window.
 * Execute__13AIState_Chase dispatches to hook slot 382 or to Execute__13AIState_Chase_Orig.
 */
#pragma warning disable 0219, 0414

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Each register or memory step is followed by a PgxpCpu call when Pgxp.CpuTracking is on.
    /// Those calls pass register indices (29 for SP, 16 to 20 for S0 to S4, 31 for RA, 2 and 3 for
    /// V0 and V1, 4 and 5 for A0 and A1) plus the new and prior values, so the tracker stays in
    /// step with the CpuContext.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DoNitrous__13AIState_Chasei_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory, otherwise it throws
        // InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint original = c.SP;
        // A 40-byte frame holds S0 at +16, S1 to S4 at +20 to +32 and RA at +36. Every path falls
        // through to the restore block at the end, so all of them are restored and SP returns to
        // its entry value.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, original);
        }
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // S0 keeps the object pointer for the whole routine, because A0 is reused for call
        // arguments and stored values.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        b.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        }
        b.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        }
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // A word at object +124 that is zero or negative skips everything and goes straight to the
        // restore block.
        c.V0 = b.ReadU32(c.S0 + 124);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
        }
        if ((int)(c.V0) <= 0)
        {
            // S4 takes A1 on both paths, so the loop's zero test sees the caller's A1.
            c.S4 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 5, c.S4);
            }
        }
        else
        {
            c.S4 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 5, c.S4);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The global word is read from a fixed address and compared signed against object
            // +140. If it is smaller, only A0 is set and nothing is stored.
            c.V0 = b.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 3224u, c.V0);
            }
            c.V1 = b.ReadU32(c.S0 + 140);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
            }
            uint leftOperand = c.V0;
            uint right = c.V1;
            c.V0 = ((int)(leftOperand) < (int)(right)) ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, leftOperand, right);
            }
            if (c.V0 != 0u)
            {
                // This path leaves A0 at 131072, and A0 is not used again before the return.
                c.A0 = 131072u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
            }
            else
            {
                c.A0 = 131072u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint before = c.A0;
                // A0 becomes 131072 | 32768 = 163840. S3 holds 65536, the value later written
                // inside the loop.
                c.A0 = c.A0 | 32768u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(4, 4, 32768, c.A0, before);
                }
                // S2 counts table entries from 0, and S1 is the entry pointer, which starts 3340
                // bytes past a fixed base.
                c.S2 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 0, c.S2);
                }
                c.S3 = 65536u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(19, c.S3);
                }
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0, c.V1);
                }
                c.V0 = 196608u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The first word of the object is a pointer to a record. Here 196608 goes to
                // record +1852 and 163840 to record +1856, and the loop may later replace both
                // with 65536.
                b.WriteU32(c.V1 + 1852, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 + 1852u, c.V0);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = b.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0, c.V1);
                }
                uint @in = c.V0;
                c.S1 = c.V0 + 3340;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 2, 3340, c.S1, @in);
                }
                b.WriteU32(c.V1 + 1856, c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.V1 + 1856u, c.A0);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // S4 is not changed inside the loop, so a zero A1 ends it before any table
                    // entry is processed.
                    if (c.S4 == 0u)
                    {
                        break;
                    }
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The loop bound is a global word read on each pass. With a count of 3, S2
                    // takes 0, 1 and 2, and the signed test S2 < count stops the loop at S2 = 3. A
                    // count of 0 or less processes no entries.
                    c.V0 = b.ReadU32(c.V0 - 9484u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
                    }
                    uint @is = c.S2;
                    uint on = c.V0;
                    c.V0 = ((int)(@is) < (int)(on)) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 18, 2, c.V0, @is, on);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    // The call gets the record pointer in A0 and the current table entry in A1,
                    // and its result comes back in V0.
                    c.A0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0, c.A0);
                    }
                    c.A1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S1, c.A1);
                    }
                    // RA is overwritten before the call, which is why it was saved at SP+36 and is
                    // reloaded at exit.
                    c.RA = 2147944852u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                    // A0 is reloaded after the call, and the later record +1852 store uses this
                    // fresh value.
                    c.A0 = b.ReadU32(c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0, c.A0);
                    }
                    c.V1 = b.ReadU32(c.A0 + 1364);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 1364u, c.V1);
                    }
                    uint left = c.V0;
                    uint right1 = c.V1;
                    // The result is multiplied signed by record +1364. Only the low 32 bits in LO
                    // are kept in V1, so a product past the int range wraps.
                    long prod = (long)(int)(left) * (long)(int)(right1);
                    c.LO = (uint)(prod);
                    c.HI = (uint)(prod >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(2, 3, c.HI, c.LO, left, right1, true);
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    // A positive product that is below object +128 sets both record words to
                    // 65536. For example, a product of 200 with +128 = 500 writes them, and 600
                    // does not.
                    if ((int)(c.V1) > 0)
                    {
                        c.V0 = b.ReadU32(c.S0 + 128);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 128u, c.V0);
                        }
                        uint leftOperand3 = c.V1;
                        uint right3 = c.V0;
                        c.V0 = ((int)(leftOperand3) < (int)(right3)) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 2, c.V0, leftOperand3, right3);
                        }
                        if (c.V0 != 0u)
                        {
                            b.WriteU32(c.A0 + 1852, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.A0 + 1852u, c.S3);
                            }
                            c.V0 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0, c.V0);
                            }
                            b.WriteU32(c.V0 + 1856, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.V0 + 1856u, c.S3);
                            }
                        }
                    }
                    // A negative product that is greater than minus object +132 does the same.
                    // With +132 = 500, a product of -300 passes because -500 < -300, while -700
                    // does not. A zero product matches neither test.
                    if ((int)(c.V1) < 0)
                    {
                        c.V0 = b.ReadU32(c.S0 + 132);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 132u, c.V0);
                        }
                        uint subLeft1 = 0u;
                        uint subRight1 = c.V0;
                        // The negation is plain unsigned subtraction from zero, so it cannot
                        // throw.
                        c.V0 = subLeft1 - subRight1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 0, 2, c.V0, subLeft1, subRight1);
                        }
                        uint leftOperand5 = c.V0;
                        uint right5 = c.V1;
                        c.V0 = ((int)(leftOperand5) < (int)(right5)) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 3, c.V0, leftOperand5, right5);
                        }
                        if (c.V0 != 0u)
                        {
                            c.V0 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0, c.V0);
                            }
                            b.WriteU32(c.V0 + 1852, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.V0 + 1852u, c.S3);
                            }
                            c.V0 = b.ReadU32(c.S0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0, c.V0);
                            }
                            b.WriteU32(c.V0 + 1856, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.V0 + 1856u, c.S3);
                            }
                        }
                    }
                    // Entries are 4-byte words, so S1 moves by 4 while S2 counts by 1. Several
                    // entries can pass the window test, and each one rewrites the same two record
                    // words.
                    uint before1 = c.S1;
                    c.S1 = c.S1 + 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, 4, c.S1, before1);
                    }
                    uint before2 = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 18, 1, c.S2, before2);
                    }
                }
            }
        }
        // Saved registers and RA are restored in the reverse of the save order. SP is released
        // last because every reload addresses through it.
        c.RA = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
        c.S4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        uint before6 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, before6);
        }
    }
    /// <summary>
    /// Hook slot 382 lets a registered delegate replace Execute__13AIState_Chase_Orig entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(382)]
    public static void Execute__13AIState_Chase(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[382];
        if (hook != null)
        {
            // When a hook is present, only the hook runs and the _Orig body is skipped. The hook
            // can call it itself if it needs it.
            hook(c, m);
            return;
        }
        // With no hook in slot 382, the call falls through to Execute__13AIState_Chase_Orig with
        // the same context and memory.
        Execute__13AIState_Chase_Orig(c, m);
    }
}
