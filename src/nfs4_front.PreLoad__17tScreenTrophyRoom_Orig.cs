/*
 * Gets the trophy room screen ready on a MIPS-style register context. It runs the base screen
 * preload, then clears and initializes a shape-information block at offset 100 of the screen
 * object. It then starts an asynchronous shape-file load, using one of two fixed name pointers
 * chosen by a global byte flag. Initialize__17tScreenTrophyRoom sends trophy room initialization
 * through hook slot 708 and falls back to Initialize__17tScreenTrophyRoom_Orig when that slot is
 * empty.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void PreLoad__17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
        var psx = (PSMemory)m;

        // Reserves a 24-byte stack frame and saves S0 and RA, because the calls below overwrite RA
        // and S0 must keep the screen pointer across them.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24u);
        psx.WriteU32(c.SP + 16u, (c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        psx.WriteU32(c.SP + 20u, (c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);

        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is set to the return address the callee would see; each Pgxp line only mirrors the
        // register change when tracking is on.
        c.RA = 0x80040C9C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PreLoad__7tScreen(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S0 + 100u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 100, c.A1, c.S0);
        c.A2 = 0x00000008u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // Zeroes the first word of the block at screen+100 before InitializeShapes receives its
        // address in A1, with A2 set to 8.
        psx.WriteU32(c.S0 + 100u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);
        c.RA = 0x80040CB0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        InitializeShapes__7tScreenR17tShapeInformationUi(c, m);

        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = psx.ReadU8(c.V0 + 0x000059DAu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A nonzero byte at 0x801159DA selects the pointer 0x80011DC4 and zero selects 0x80011DCC;
        // either one reaches the loader in A1, with the block at screen+100 in A2.
        if (c.V0 != 0x00000000u) {
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = c.V0 + 0x00001DC4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)7620), c.A1, c.V0);
        }
        else {
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = c.V0 + 0x00001DCCu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)7628), c.A1, c.V0);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A2 = c.A0 + 100u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 4, 100, c.A2, c.A0);
        c.RA = 0x80040CE0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);

        // Restores RA and S0 from the frame and pops it, undoing the prologue.
        c.RA = psx.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = psx.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(708)]
    public static void Initialize__17tScreenTrophyRoom(CpuContext c, IMemory m) {
        // A non-null hook fully replaces the default routine.
        var fn = __HookSlots[708];
        if (fn is not null) { fn(c, m); return; }
        Initialize__17tScreenTrophyRoom_Orig(c, m);
    }
}
