/*
 * Runs iSNDdmservice, then looks for the A0 argument in a table of 20-byte records and returns 0
 * in V0 on a match or 1 otherwise. The scan runs only when the byte at offset 12 of the table base
 * is 1..127, and it checks at most ten records. iSNDabs returns the signed absolute value of A0 in
 * V0. iSNDabs and iSNDatodlrv first look up a hook in __HookSlots, and a registered hook runs in
 * place of the original body. Each register change is mirrored to PgxpCpu when Pgxp.CpuTracking is
 * set, using MIPS register numbers (29 SP, 31 RA, 16 S0, 4 A0, 2 V0, 3 V1).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDdmcomplete_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint a = c.SP;
        // Opens a 24-byte stack frame with S0 at +16 and RA at +20, restored in the same slots
        // before the frame is released at the end.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -(int)24, c.SP, a);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        b.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 keeps the argument across the iSNDdmservice call so the scan compares against it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = unchecked((uint)(0x8010BADC));
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDdmservice(c, m);
        c.V0 = unchecked((uint)(0x80150000));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        a = c.V0;
        // Table base: 0x80150000 - 29612 = 0x80148C54.
        c.V1 = c.V0 - 29612;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -(int)29612, c.V1, a);
        c.V0 = b.ReadU8(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        a = c.V0;
        // After shifting the byte to the top, a signed value above zero means the byte is 1..127;
        // zero or a set high bit skips the scan and returns 1.
        c.V0 = unchecked(c.V0 << 24);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, a);
        if ((int)(c.V0) > 0)
        {
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            bool found = false;
            while (true)
            {
                // Interrupts are polled on every pass so they are serviced while scanning.
                Interrupts.Poll(c, m);
                c.V0 = b.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16, c.V0);
                // Compares the word at offset 16 of the current record; A0 ends as the count of
                // records examined.
                if (c.V0 == c.S0)
                {
                    a = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, a);
                    found = true;
                    break;
                }
                a = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, a);
                a = c.A0;
                // Stops after ten records, with V1 moving 20 bytes per record.
                c.V0 = ((int)(a) < 10) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 10, c.V0, a);
                if (c.V0 == 0) break;
                a = c.V1;
                c.V1 = c.V1 + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20, c.V1, a);
            }
            if (found)
            {
                Interrupts.Poll(c, m);
                // V0 = 0 reports a match; the other paths return 1.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                a = c.V1;
                c.V1 = c.V1 + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 20, c.V1, a);
                c.V0 = unchecked((uint)(0x00000001));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = unchecked((uint)(0x00000001));
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        a = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, a);
    }


    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2558)]
    public static void iSNDabs(CpuContext c, IMemory m)
    {
        // A registered hook replaces the original body, so iSNDabs_Orig does not run.
        var __hook = __HookSlots[2558];
        if (__hook is not null) { __hook(c, m); return; }
        iSNDabs_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDabs_Orig(CpuContext c, IMemory m)
    {
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        // Example: A0 = 0xFFFFFFFB (-5) gives 0 - 0xFFFFFFFB = 5; 0x80000000 wraps back to itself.
        if ((int)(c.V0) < 0)
        {
            uint a = 0;
            uint b = c.V0;
            c.V0 = a - b;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, a, b);
        }
    }


    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2559)]
    public static void iSNDatodlrv(CpuContext c, IMemory m)
    {
        // Same dispatch as iSNDabs, using slot 2559.
        var __hook = __HookSlots[2559];
        if (__hook is not null) { __hook(c, m); return; }
        iSNDatodlrv_Orig(c, m);
    }
}
