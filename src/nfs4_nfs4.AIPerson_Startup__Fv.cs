/*
 * Loads a series of data files by building each file name with sprintf into a stack buffer,
 * opening it with Udff_Opena, passing the handle to a loader and closing it, all through a
 * CpuContext register set and a memory image. AIPerson_Startup__Fv is a hookable entry point: a
 * delegate in __HookSlots[257] replaces it, and otherwise AIPerson_Startup__Fv_Orig runs. The
 * _Orig body sets up grid and personality indexes, loads personality, script and glue files in
 * that order, then calls AIPerson_SetPersonalityPointers__Fv. When Pgxp.CpuTracking is on, each
 * register step is mirrored to PgxpCpu by register number (29 is SP, 31 is RA).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4{

    [RecompOne.Runtime.Modding.HookSlot(257)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPerson_Startup__Fv(CpuContext c, IMemory m)
    {
    {Action<CpuContext, IMemory> p = __HookSlots[257];
    // An installed hook fully replaces the routine: the _Orig body is skipped, so a hook that
    // still needs the file loading must call AIPerson_Startup__Fv_Orig itself.
    if(p != null) {p(c, m); return;
    }}
    AIPerson_Startup__Fv_Orig(c, m);

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPerson_Startup__Fv_Orig(CpuContext c, IMemory m0)
    {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
        // InvalidCastException here.
        PSMemory m = (PSMemory)m0;

        uint prevSP = c.SP;
        // Opens a 0x90-byte frame. SP+0x80..0x8F holds saved registers, and SP+0x10..0x7F is the
        // 0x70-byte buffer that every sprintf below writes a file name into.
        c.SP -= 0x90u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -144, c.SP, prevSP); }
        // RA, S1 and S0 are saved because the calls below overwrite RA, and this routine keeps its
        // own values in S0 and S1 across those calls; all three are restored at the end.
        m.WriteU32(c.SP + 0x88u, c.RA);
        { if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x88u, c.RA); }
        m.WriteU32(c.SP + 0x84u, c.S1);
        { if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x84u, c.S1); }
        m.WriteU32(c.SP + 0x80u, c.S0);
        { if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x80u, c.S0); }
        c.RA = 0x800698A0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Runs before any file is opened, so the index setup is in place before the loaders that
        // follow use it.
        AIPerson_LoadGridAndSetPersonalityIndexes__Fv(c, m);
        uint prevSp96 = c.SP;
        c.A0 = c.SP + 0x10u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp96); }
        c.V0 = 0x80110000u;
        { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        uint prevV0 = c.V0;
        // S1 = 0x80110000 + 0x7720 = 0x80117720. S1 survives the calls, so S1+8 (0x80117728) can
        // be reread as the sprintf argument before each file name is built.
        c.S1 = c.V0 + 0x7720u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 30496, c.S1, prevV0); }
        c.A1 = 0x80050000u;
        { if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); }
        c.A2 = m.ReadU32(c.S1 + 0x8u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0x8u, c.A2); }
        uint prevA1 = c.A1;
        c.A1 = c.A1 + 0x5B24u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 23332, c.A1, prevA1); }
        c.RA = 0x800698BCu;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // A0 is the stack buffer, A1 the format at 0x80055B24, and A2 the word at 0x80117728.
        sprintf(c, m);
        uint prevSp128 = c.SP;
        c.A0 = c.SP + 0x10u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp128); }
        c.A1 = 0x0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 0x1u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); }
        c.RA = 0x800698CCu;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Arguments are (buffer, 0, 1). The handle comes back in V0 and is copied to S0, which the
        // loader call keeps intact so the same handle can be passed to Udff_Close.
        Udff_Opena__FPcT0i(c, m);
        c.S0 = c.V0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x800698D8u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        AIPerson_LoadPersonalityData__FP10Udff_tInfo(c, m);
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x800698E0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        Udff_Close__FP10Udff_tInfo(c, m);
        uint prevSp160 = c.SP;
        c.A0 = c.SP + 0x10u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp160); }
        c.A1 = 0x80050000u;
        { if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); }
        c.A2 = m.ReadU32(c.S1 + 0x8u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0x8u, c.A2); }
        uint prevA12 = c.A1;
        // 0x80050000 + 0x5B34 = 0x80055B34, the format for the second file, built into the same
        // stack buffer.
        c.A1 = c.A1 + 0x5B34u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 23348, c.A1, prevA12); }
        c.RA = 0x800698F4u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        sprintf(c, m);
        uint prevSp176 = c.SP;
        c.A0 = c.SP + 0x10u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp176); }
        c.A1 = 0x0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 0x1u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); }
        c.RA = 0x80069904u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        Udff_Opena__FPcT0i(c, m);
        c.S0 = c.V0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x80069910u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Same open, load, close sequence as the personality file, with the script loader in place
        // of the personality loader.
        AIPerson_LoadScriptData__FP10Udff_tInfo(c, m);
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x80069918u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        Udff_Close__FP10Udff_tInfo(c, m);
        c.V0 = 0x80110000u;
        { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        // V1 is the word at 0x801144A4. A value of 1 or 5 enters the flag checks below, and any
        // other value goes straight to the alternate name choice.
        c.V1 = m.ReadU32(c.V0 + 0x44A4u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44A4u, c.V1); }
        c.V0 = 0x1u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
        bool altGlue;
        if (c.V1 == c.V0)
        {
            c.V0 = 0x5u;
            { if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            altGlue = false;
        }
        else
        {
            c.V0 = 0x5u;
            { if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            // This point is reached only when V1 is not 1, so comparing with 5 sets altGlue true
            // for every value other than 5.
            altGlue = c.V1 != c.V0;
            c.V0 = 0x80110000u;
            { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
        }
        if (!altGlue)
        {
            c.V1 = 0x80110000u;
            { if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
            c.V0 = m.ReadU32(c.V1 + 0xD0Cu);
            { if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0xD0Cu, c.V0); }
            // Follows the pointer stored at 0x80110D0C and tests bit 0x200 of the word at offset
            // 0x260 of the record it points to. If the bit is set, altGlue stays false.
            c.V0 = m.ReadU32(c.V0 + 0x260u);
            { if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x260u, c.V0); }
            uint prevV02 = c.V0;
            c.V0 = c.V0 & 0x200u;
            { if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, prevV02); }
            bool flagSet = c.V0 != 0x0u;
            uint prevV14 = c.V1;
            c.A0 = c.V1 + 0xD0Cu;
            { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3340, c.A0, prevV14); }
            if (!flagSet)
            {
                c.V1 = 0x80140000u;
                { if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
                // Reads the word at 0x80140000 - 0x250C = 0x8013DAF4. Any value other than 2 sends
                // the code to the alternate name choice.
                c.V1 = m.ReadU32(c.V1 - 0x250Cu);
                { if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x250Cu, c.V1); }
                c.V0 = 0x2u;
                { if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
                altGlue = c.V1 != c.V0;
                c.V0 = 0x80110000u;
                { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
                if (!altGlue)
                {
                    // A0 + 4 = 0x80110D10, the pointer stored next to the first one. altGlue ends
                    // up false only if bit 0x200 is also set in that record.
                    c.V0 = m.ReadU32(c.A0 + 0x4u);
                    { if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4u, c.V0); }
                    c.V0 = m.ReadU32(c.V0 + 0x260u);
                    { if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x260u, c.V0); }
                    uint prevV03 = c.V0;
                    c.V0 = c.V0 & 0x200u;
                    { if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, prevV03); }
                    altGlue = c.V0 == 0x0u;
                    c.V0 = 0x80110000u;
                    { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
                }
            }
        }
        // Example: if the word at 0x801144A4 is 5 and the first record has bit 0x200 set, the
        // default format 0x80055B44 is used.
        if (!altGlue)
        {
            uint prevSp224 = c.SP;
            c.A0 = c.SP + 0x10u;
            { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp224); }
            c.A2 = m.ReadU32(c.S1 + 0x8u);
            { if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 0x8u, c.A2); }
            c.A1 = 0x80050000u;
            { if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); }
            uint prevA14 = c.A1;
            c.A1 = c.A1 + 0x5B44u;
            { if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 23364, c.A1, prevA14); }
        }
        else
        {
            // V0 is 0x80110000 on every way into this branch, so this rereads the word at
            // 0x801144A4. Unsigned below-2 is true only for 0 or 1.
            c.V0 = m.ReadU32(c.V0 + 0x44A4u);
            { if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x44A4u, c.V0); }
            uint prevV04 = c.V0;
            c.V0 = c.V0 < 0x2u ? 0x1u : 0x0u;
            { if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prevV04); }
            bool below = c.V0 != 0x0u;
            c.V0 = 0x1u;
            { if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
            bool matched = false;
            if (below)
            {
                c.V1 = 0x80140000u;
                { if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); }
                c.V1 = m.ReadU32(c.V1 - 0x2508u);
                { if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x2508u, c.V1); }
                // Reads the word at 0x8013DAF8. matched is true only if it equals 1, which can
                // happen only when the value tested above is 0 or 1.
                matched = c.V1 == c.V0;
                c.V0 = 0x80110000u;
                { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
            }
            uint prevSp240 = c.SP;
            c.A0 = c.SP + 0x10u;
            { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp240); }
            if (!matched)
            {
                c.V0 = 0x80110000u;
                { if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); }
            }
            // V0 is 0x80110000 on both paths, so this reads 0x80117728, the same word the other
            // sprintf calls take from S1+8.
            c.A2 = m.ReadU32(c.V0 + 0x7728u);
            { if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x7728u, c.A2); }
            c.A1 = 0x80050000u;
            { if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); }
            uint prevA16 = c.A1;
            if (matched)
            {
                // Chooses format 0x80055B54 when matched is true and 0x80055B64 otherwise.
                c.A1 = c.A1 + 0x5B54u;
                { if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 23380, c.A1, prevA16); }
            }
            else
            {
                c.A1 = c.A1 + 0x5B64u;
                { if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 23396, c.A1, prevA16); }
            }
        }
        c.RA = 0x800699F0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Whichever of the three formats was chosen, the glue file is opened, loaded and closed in
        // the same way.
        sprintf(c, m);
        uint prevSp256 = c.SP;
        c.A0 = c.SP + 0x10u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp256); }
        c.A1 = 0x0u;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 0x1u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); }
        c.RA = 0x80069A00u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        Udff_Opena__FPcT0i(c, m);
        c.S0 = c.V0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0); }
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x80069A0Cu;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        AIPerson_LoadGlue__FP10Udff_tInfo(c, m);
        c.A0 = c.S0;
        { if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x80069A14u;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        Udff_Close__FP10Udff_tInfo(c, m);
        c.RA = 0x80069A1Cu;
        { if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); }
        // Runs after all three loaders have finished with their files.
        AIPerson_SetPersonalityPointers__Fv(c, m);
        c.RA = m.ReadU32(c.SP + 0x88u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x88u, c.RA); }
        c.S1 = m.ReadU32(c.SP + 0x84u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x84u, c.S1); }
        c.S0 = m.ReadU32(c.SP + 0x80u);
        { if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x80u, c.S0); }
        uint prevSP5 = c.SP;
        // Undoes the frame only after RA, S1 and S0 are reloaded from it, so the caller sees its
        // own values again.
        c.SP = c.SP + 0x90u;
        { if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 144, c.SP, prevSP5); }

    }

    [RecompOne.Runtime.Modding.HookSlot(258)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069A30(CpuContext c, IMemory m)
    {
    {Action<CpuContext, IMemory> p = __HookSlots[258];
    // The same hook-or-original dispatch, on slot 258.
    if(p != null) {p(c, m); return;
    }}
    func_80069A30_Orig(c, m);

    }

    /// <summary>
    /// The body is empty, so with no hook installed, a call to func_80069A30 changes no registers
    /// and no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80069A30_Orig(CpuContext c, IMemory m)
    {
    }

    [RecompOne.Runtime.Modding.HookSlot(259)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_StopCar__FP8Car_tObjii(CpuContext c, IMemory m)
    {
    {Action<CpuContext, IMemory> p = __HookSlots[259];
    // The same hook-or-original dispatch, on slot 259, before falling through to
    // AIPhysic_StopCar__FP8Car_tObjii_Orig.
    if(p != null) {p(c, m); return;
    }}
    AIPhysic_StopCar__FP8Car_tObjii_Orig(c, m);

    }
}
