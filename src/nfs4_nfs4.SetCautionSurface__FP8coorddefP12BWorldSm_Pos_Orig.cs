/*
 * Finds the closest quad for the position passed as the second argument by calling
 * BWorldSm_FindClosestQuadRez with A2 set to 1, then reads a pointer from offset 120 of that
 * position structure. If the pointer is non-null and bit 0x40 of the byte it points to is clear,
 * it calls Save with a word loaded from a fixed address, then sets that bit so later calls skip
 * the save. S0 and RA are preserved in a 24-byte stack frame. Each register or memory step is
 * mirrored to PgxpCpu when CpuTracking is on. Object_AddCustomSimObject runs the hook in slot 1018
 * if one is set, otherwise the _Orig routine.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetCautionSurface__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint oldSp;
        // Adding 0xFFFFFFE8 wraps to subtracting 24. S0 is stored at SP+16 and RA at SP+20, and
        // the epilogue reloads both from the same slots before adding 24 back.
        oldSp = c.SP; c.SP = (uint)(c.SP + 0xFFFFFFE8U); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, oldSp); }
        b.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
        // S0 is saved before reuse so it can keep the position pointer across the call, which is
        // needed for the reads at offset 120.
        c.S0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        b.WriteU32(c.SP + 20U, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20U, c.RA); }
        c.A2 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x800A62CCU; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
        c.A1 = b.ReadU32(c.S0 + 120U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 120U, c.A1); }
        // A null pointer at offset 120 skips the flag check and the save entirely.
        if (c.A1 != 0U)
        {
            c.V0 = b.ReadU8(c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint flagsBefore = c.V0;
            c.V0 = (uint)(c.V0 & 0x40U); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x00000040, c.V0, flagsBefore); }
            // Bit 0x40 works as a done marker. The save runs only while it is clear, and the bit
            // is set afterwards, so a second call on the same byte does nothing.
            if (c.V0 == 0U)
            {
                // The address is 0x80140000 - 6224 = 0x8013E7B0.
                c.A0 = unchecked(0x8014U << 16); if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = b.ReadU32(c.A0 - 6224U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 6224U, c.A0); }
                c.RA = 0x800A6300U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Save__11SaveSurfaceP14Trk_NewSimQuad(c, m);
                // The pointer is reread after Save rather than reusing A1, which the call may have
                // changed.
                c.V1 = b.ReadU32(c.S0 + 120U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 120U, c.V1); }
                c.V0 = b.ReadU8(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint flagsBeforeSet = c.V0;
                c.V0 = (uint)(c.V0 | 0x40U); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x00000040, c.V0, flagsBeforeSet); }
                b.WriteU8(c.V1, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
            }
        }
        c.RA = b.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20U, c.RA); }
        c.S0 = b.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
        uint spBeforeRestore = c.SP;
        c.SP = (uint)(c.SP + 24U); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, spBeforeRestore); }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1018)]
    public static void Object_AddCustomSimObject__FP9SceneElemii(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1018];
        // When a hook is set it fully replaces the original, which is not run.
        if (hook != null) { hook(c, m); return; }
        Object_AddCustomSimObject__FP9SceneElemii_Orig(c, m);
    }
}
}
