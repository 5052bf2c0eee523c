/*
 * Emulates a MIPS routine over a CpuContext register file and PSMemory. For each index from zero
 * while the index is below what func_800F17E0 returns for the A0 argument, it calls shapepointer
 * and passes every non-zero result to Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap. Each public
 * entry point runs a hook from __HookSlots when one is set and otherwise falls back to its _Orig
 * body. The body keeps loop state in callee-saved registers across calls, saving them to a 64-byte
 * stack frame first and restoring them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// When __HookSlots[1267] holds a delegate, it replaces the whole routine and gets the same
    /// context and memory, so the caller sees whatever register and stack state the hook leaves.
    /// </summary>
    [HookSlot(1267)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadShapesAndMakePmx_EnvMap__FPcP12Draw_tPixMapii(CpuContext c, IMemory m)
    {
        // Attempts to invoke a hook. The generated code in this function is a fallback
        // incase the hook isn't defined or isn't replacing this function.
        var fn = __HookSlots[1267];
        if (fn is not null)
        {
            fn(c, m);
            return;
        }

        LoadShapesAndMakePmx_EnvMap__FPcP12Draw_tPixMapii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadShapesAndMakePmx_EnvMap__FPcP12Draw_tPixMapii_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory implementation other than
        // PSMemory.
        var psmem = (PSMemory)m;
        uint t0, t1, t2;

        // Offsets 32 to 60 of the 64-byte frame hold the saved S0 to S6 and RA. Offsets 16 to 28
        // carry the fifth to eighth arguments of the loader call.
        t0 = c.SP;
        c.SP = c.SP - 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, t0);
        psmem.WriteU32(c.SP + 44, (c.S3));

        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        // Incoming arguments move into saved registers so they survive the calls. S3 is A0, S1 is
        // A1, S6 is A2 and S5 is A3.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);

        psmem.WriteU32(c.SP + 56, (c.S6));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
        c.S6 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);

        psmem.WriteU32(c.SP + 52, (c.S5));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        c.S5 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);

        psmem.WriteU32(c.SP + 36, (c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);

        psmem.WriteU32(c.SP + 48, (c.S4));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        // S4 and the loop index S0 both start at zero, and S2 holds -1 for the two constant stack
        // arguments.
        c.S4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);

        psmem.WriteU32(c.SP + 32, (c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);

        psmem.WriteU32(c.SP + 40, (c.S2));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        c.S2 = (unchecked((uint)(-(1))));
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, unchecked((c.S2)));
        psmem.WriteU32(c.SP + 60, (c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);

        while (true)
        {
            // Polling on every pass lets pending interrupts run during a long loop.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);

            // RA gets the address the emulated code would return to, so callees that read RA see a
            // consistent value.
            c.RA = 2148246664;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, unchecked((c.RA)));
            func_800F17E0(c, m);
            t1 = c.S0;
            t2 = c.V0;
            // The comparison is signed. If the bound is 3, indices 0, 1 and 2 are processed; if it
            // is zero or negative, no item is processed.
            c.V0 = (((int)(t1)) < ((int)(t2))) ? 1U : 0U;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 16, 2, (c.V0), t1, t2);
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                break;
            }

            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148246684;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, unchecked((c.RA)));
            shapepointer(c, m);

            // A0 is cleared on both paths, so the loader's first argument is always 0.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (c.V0 != 0)
            {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                t0 = c.S4;
                // Since S4 stays zero, A2 is always 66.
                c.A2 = (c.S4 | 66);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 20, 66, c.A2, t0);
                c.A3 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
                // The stack arguments are the original A3, then -1 twice, then the current S1
                // pointer.
                psmem.WriteU32(c.SP + 16, (c.S5));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16, c.S5);
                psmem.WriteU32(c.SP + 20, (c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                psmem.WriteU32(c.SP + 24, (c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
                psmem.WriteU32(c.SP + 28, (c.S1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
                c.RA = 2148246724;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, unchecked((c.RA)));
                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                t0 = c.S1;
                // S1 advances 16 bytes only after a successful load, so zero entries use no slot.
                // If only items 0 and 2 load, they receive the original A1 and A1+16.
                c.S1 = c.S1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, t0);
            }

            t0 = c.S0;
            // The index advances on every pass, whether or not an item was loaded.
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t0);
        }

        // The saved registers are reloaded from the same offsets, and SP is then moved back up by
        // 64 bytes.
        c.RA = psmem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
        c.S6 = psmem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
        c.S5 = psmem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = psmem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = psmem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = psmem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = psmem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = psmem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);

        t0 = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, t0);
        return;
    }

    /// <summary>
    /// Slot 1268 follows the same pattern, falling back to TexturesLoadInitial__Fv_Orig when no
    /// hook is set.
    /// </summary>
    [HookSlot(1268)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TexturesLoadInitial__Fv(CpuContext c, IMemory m)
    {
        // Attempts to invoke a hook. The generated code in this function is a fallback
        // incase the hook isn't defined or isn't replacing this function.
        var fn = __HookSlots[1268];
        if (fn is not null)
        {
            fn(c, m);
            return;
        }

        TexturesLoadInitial__Fv_Orig(c, m);
    }
}
