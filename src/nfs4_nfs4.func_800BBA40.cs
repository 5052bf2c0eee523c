/*
 * Game-code routines run against emulated CPU registers and memory, each reached through a public
 * entry point that defers to a registered hook or else runs its `_Orig` body. A teardown routine
 * releases memory behind several global pointers, calls a saver and three cleanup routines in a
 * fixed order, and zeroes the globals it used. KillFile_OpenRead builds a filename with sprintf in
 * a stack buffer and hands it to loadfileadrz. KillFile_ReadEntry copies two words of an indexed
 * table entry out through caller-supplied pointers. Every register or memory step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on, so the tracker stays in step with the values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1281)]
    public static void func_800BBA40(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 1281 replaces the body entirely: the `_Orig` version does
        // not run, so a hook that wants the default behaviour must call func_800BBA40_Orig itself.
        Action<CpuContext, IMemory>? h = __HookSlots[1281];
        if (h != null)
        {
            h.Invoke(c, m);
            return;
        }

        func_800BBA40_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BBA40_Orig(CpuContext c, IMemory m)
    {
        PSMemory psMem = (PSMemory)m;
        uint addrS0;

        // The 24-byte frame holds S0 at SP+16 and RA at SP+20; both are reloaded before the frame
        // is popped, so callers see them unchanged.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, (uint)(c.SP + 24));
        }
        psMem.WriteU32((uint)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        }
        // S0 keeps this global pointer across the purgememadr call, so it can be reused afterwards
        // as the argument to func_800A4910.
        c.S0 = psMem.ReadU32((uint)(c.GP + 3972));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.GP + 3972), c.S0);
        }
        // RA is saved in both branches because both paths later make calls that overwrite it.
        if (c.S0 == 0U)
        {
            psMem.WriteU32((uint)(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            }
        }
        else
        {
            psMem.WriteU32((uint)(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            }
            // The first word of the structure is the block handed to purgememadr; the structure's
            // word at +4 is then zeroed before func_800A4910 receives the structure itself. The
            // global at GP+3972 is not cleared here.
            c.A0 = psMem.ReadU32(c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0, c.A0);
            }
            // Each constant stored in RA before a call is the return address the callee sees, and
            // the Pgxp tracker is told about it as a constant.
            c.RA = 2148252260U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            psMem.WriteU32((uint)(c.A0 + 4), 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.A0 + 4), 0U);
            }
            c.RA = 2148252272U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_800A4910(c, m);
        }
        c.A0 = psMem.ReadU32((uint)(c.GP + 3956));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, (uint)(c.GP + 3956), c.A0);
        }
        // V0 gets the same upper constant on both paths; the branch only decides whether
        // ___11SaveSurface runs first.
        if (c.A0 == 0U)
        {
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // ___11SaveSurface receives the nonzero global from GP+3956 in A0 and 3 in A1; the
            // global is zeroed afterwards, so a second teardown skips the save.
            c.A1 = 3U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148252296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            ___11SaveSurface(c, m);
            psMem.WriteU32((uint)(c.GP + 3956), 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.GP + 3956), 0U);
            }
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        addrS0 = c.V0;
        // V1 is V0 minus 3000, and the flag word at V1+4 is written only when it is nonzero, so
        // memory is untouched if it is already clear.
        c.V1 = c.V0 - 3000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, -3000, c.V1, addrS0);
        }
        c.V0 = psMem.ReadU32((uint)(c.V1 + 4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.V1 + 4), c.V0);
        }
        if (c.V0 != 0U)
        {
            psMem.WriteU32((uint)(c.V1 + 4), 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.V1 + 4), 0U);
            }
        }
        c.RA = 2148252336U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // These three calls run in this fixed order with no arguments set up here.
        func_8007F38C(c, m);
        c.RA = 2148252344U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800A77C0(c, m);
        c.RA = 2148252352U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        DeInitArtResources__Fv(c, m);
        c.A0 = 2148794368U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // The pointer word at the fixed address (upper constant minus 9460) is freed and then
        // zeroed, so repeating the teardown will not free it twice.
        c.A0 = psMem.ReadU32((uint)(c.A0 - 9460));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, (uint)(c.A0 - 9460), c.A0);
        }
        if (c.A0 != 0U)
        {
            c.RA = 2148252380U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
            c.At = 2148794368U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }
            psMem.WriteU32((uint)(c.At - 9460), 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (uint)(c.At - 9460), 0U);
            }
        }
        c.A0 = psMem.ReadU32((uint)(c.GP + 3952));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, (uint)(c.GP + 3952), c.A0);
        }
        // The GP+3952 pointer is freed only if nonzero, but it is zeroed below either way,
        // together with GP+3948, GP+3944 and GP+3940.
        if (c.A0 != 0U)
        {
            c.RA = 2148252412U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
        }
        // RA and S0 are restored before the global stores; those stores use only GP, so the order
        // is harmless.
        c.RA = psMem.ReadU32((uint)(c.SP + 20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
        }
        c.S0 = psMem.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        }
        psMem.WriteU32((uint)(c.GP + 3952), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.GP + 3952), 0U);
        }
        psMem.WriteU32((uint)(c.GP + 3948), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.GP + 3948), 0U);
        }
        psMem.WriteU32((uint)(c.GP + 3944), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.GP + 3944), 0U);
        }
        psMem.WriteU32((uint)(c.GP + 3940), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.GP + 3940), 0U);
        }
        addrS0 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, addrS0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1282)]
    public static void func_800BBB1C(CpuContext c, IMemory m)
    {
        // Same dispatch as above, using slot 1282.
        Action<CpuContext, IMemory>? h = __HookSlots[1282];
        if (h != null)
        {
            h.Invoke(c, m);
            return;
        }

        func_800BBB1C_Orig(c, m);
    }

    /// <summary>
    /// With no hook installed, calling func_800BBB1C leaves registers and memory as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BBB1C_Orig(CpuContext c, IMemory m)
    { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1283)]
    public static void KillFile_OpenRead__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1283];
        if (h != null)
        {
            h.Invoke(c, m);
            return;
        }

        KillFile_OpenRead__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void KillFile_OpenRead__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory psMem = (PSMemory)m;
        uint addrV0;

        // The 152-byte frame keeps RA at SP+144 and uses SP+16 as the sprintf destination, so the
        // formatted name must fit in the 128 bytes between them or it will overwrite the saved RA.
        c.SP = c.SP - 152;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -152, c.SP, (uint)(c.SP + 152));
        }
        c.A0 = 2148794368U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        psMem.WriteU32((uint)(c.SP + 144), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 144), c.RA);
        }
        addrV0 = c.A0;
        // A0 is the upper constant minus 6264, the only argument set up for func_800B9FD0; that
        // call's V0 result becomes the third sprintf argument.
        c.A0 = c.A0 - 6264;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, -6264, c.A0, addrV0);
        }
        c.RA = 2148252472U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800B9FD0(c, m);
        addrV0 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, addrV0);
        }
        c.A1 = 2148794368U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        addrV0 = c.A1;
        // The format argument is the upper constant minus 6284, placed in A1 after A0 is pointed
        // at the stack buffer.
        c.A1 = c.A1 - 6284;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 5, -6284, c.A1, addrV0);
        }
        c.A2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 2, c.A2);
        }
        c.RA = 2148252492U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        sprintf(c, m);
        addrV0 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, addrV0);
        }
        // loadfileadrz is called with the freshly built name in A0 and 0 in A1. Nothing is
        // reloaded after it except RA, so whatever it leaves in V0 passes back to the caller.
        c.A1 = 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.RA = 2148252504U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        loadfileadrz(c, m);
        c.RA = psMem.ReadU32((uint)(c.SP + 144));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 144), c.RA);
        }
        addrV0 = c.SP;
        c.SP = c.SP + 152;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 152, c.SP, addrV0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1284)]
    public static void KillFile_ReadEntry__FPciRiT2(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1284];
        if (h != null)
        {
            h.Invoke(c, m);
            return;
        }

        KillFile_ReadEntry__FPciRiT2_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void KillFile_ReadEntry__FPciRiT2_Orig(CpuContext c, IMemory m)
    {
        PSMemory psMem = (PSMemory)m;
        uint addrV0;

        // A1 is an index scaled by 8 (shift by 3). With base 0x1000 and index 2 the entry address
        // is 0x1010, so the words read are at 0x1014 and 0x1018. The shift is a 32-bit uint
        // operation, so the top three bits of the index are lost.
        addrV0 = c.A1;
        c.A1 = c.A1 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 5, 3, c.A1, addrV0);
        }
        addrV0 = c.A0;
        uint addrV1 = c.A1;
        c.A0 = addrV0 + addrV1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 5, c.A0, addrV0, addrV1);
        }
        // The word at entry+4 is stored through A2 and the word at entry+8 through A3. The routine
        // is a leaf with no stack frame and no null checks on either output pointer.
        c.V0 = psMem.ReadU32((uint)(c.A0 + 4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.A0 + 4), c.V0);
        }
        psMem.WriteU32(c.A2, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2, c.V0);
        }
        c.V0 = psMem.ReadU32((uint)(c.A0 + 8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, (uint)(c.A0 + 8), c.V0);
        }
        psMem.WriteU32(c.A3, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A3, c.V0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1285)]
    public static void Track_LoadObjectKillData__Fv(CpuContext c, IMemory m)
    {
        // Slot 1285 dispatches to a hook or else to Track_LoadObjectKillData__Fv_Orig with the
        // same context and memory.
        Action<CpuContext, IMemory>? h = __HookSlots[1285];
        if (h != null)
        {
            h.Invoke(c, m);
            return;
        }

        Track_LoadObjectKillData__Fv_Orig(c, m);
    }
}
