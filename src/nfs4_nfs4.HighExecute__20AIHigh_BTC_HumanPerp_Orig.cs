/*
 * Emulated routines for one AI pursuit object: each works on the CpuContext registers and on
 * memory through PSMemory, and mirrors its register and memory operations to PgxpCpu while
 * Pgxp.CpuTracking is on. The object pointer arrives in A0. The setup routine fills the object's
 * fields, including a flag at offset 124 set to 1. The execute routine branches on that flag. The
 * teardown routine copies two saved words back into the object referenced by the object's first
 * word, then calls ___11AIHigh_Base. Each public entry point runs its numbered hook slot instead
 * when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HighExecute__20AIHigh_BTC_HumanPerp_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;

        // Opens a 24-byte stack frame with S0 saved at +16 and RA at +20; both are restored in the
        // same slots before the frame is popped.
        uint sp = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the object pointer across the calls below, which is why its caller's value was
        // saved first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The flag at offset 124 is compared against 1; any other value, including 0, skips the
        // activation check entirely.
        c.V1 = ps.ReadU32(c.S0 + 124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // staged records whether NewStage ran, so the fallback call below runs only when it did
        // not.
        bool staged = false;
        if (c.V1 == c.V0) {
            c.RA = 0x80060AB4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CheckForActivation__15AIHigh_BTC_Perp(c, m);
            // A0 is reloaded from S0 because the called routine may have changed it, and both
            // following calls need the object pointer again.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // A nonzero result from CheckForActivation is passed on as the second argument; for
            // example V0 = 0 with the flag at 1 still falls through to func_8005FF68.
            if (c.V0 != 0) {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 0x80060AC4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                NewStage__20AIHigh_BTC_HumanPerpP19AIHigh_BTC_HumanCop(c, m);
                staged = true;
            }
        }

        // Reached when the flag is not 1 or the activation check returned zero.
        if (!staged) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80060AD4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8005FF68(c, m);
        }

        // RA and S0 are restored from the frame before SP is raised, since the slots lie inside
        // the frame being released.
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        sp = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(161)]
    public static void HighExecute__20AIHigh_BTC_HumanPerp(CpuContext c, IMemory m) {
        // A registered hook fully replaces the routine; the _Orig body is not run afterwards.
        var hook = __HookSlots[161];
        if (hook != null) { hook(c, m); return; }
        HighExecute__20AIHigh_BTC_HumanPerp_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __17AIHigh_BTC_AIPerpP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;

        uint prev = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x80060AF8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The base setup runs first with A0 unchanged, so every field written afterwards overrides
        // whatever it stored.
        __16AIHigh_BasicPerpP8Car_tObj(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 += 0x57B0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x57B0, c.V0, prev);
        // This value at offset 20 is overwritten a few lines later, so only the second address
        // remains after setup.
        ps.WriteU32(c.S0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Setting offset 124 to 1 makes HighExecute take the activation-check path for a freshly
        // set up object.
        ps.WriteU32(c.S0 + 124, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 takes the object's first word, used below as a base pointer for reading offsets 184
        // and 188.
        c.V1 = ps.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        prev = c.V0;
        c.V0 += 0x5770;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5770, c.V0, prev);
        ps.WriteU32(c.S0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        // 0xFA00 is loaded here but stored only at offset 148, after the zero stores to 128
        // through 144.
        c.V0 = 0xFA00;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xFA00, c.V0, 0);
        ps.WriteU32(c.S0 + 128, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 128, 0);
        ps.WriteU32(c.S0 + 132, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
        ps.WriteU32(c.S0 + 136, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136, 0);
        ps.WriteU32(c.S0 + 140, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140, 0);
        ps.WriteU32(c.S0 + 144, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 144, 0);
        ps.WriteU32(c.S0 + 148, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
        ps.WriteU32(c.S0 + 152, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 152, 0);
        // Offsets 156 and 160 keep copies of the words at 184 and 188 of the object referenced by
        // the first word; teardown writes them back.
        c.V0 = ps.ReadU32(c.V1 + 184);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 184, c.V0);
        ps.WriteU32(c.S0 + 156, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
        c.V1 = ps.ReadU32(c.V1 + 188);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 188, c.V1);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // Offsets 164 and 168 are cleared through a copy of S0 in V0; the result is the same as
        // writing through S0.
        ps.WriteU32(c.V0 + 164, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 164, 0);
        ps.WriteU32(c.V0 + 168, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 168, 0);
        ps.WriteU32(c.V0 + 160, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 160, c.V1);
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        prev = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(162)]
    public static void __17AIHigh_BTC_AIPerpP8Car_tObj(CpuContext c, IMemory m) {
        var hook = __HookSlots[162];
        if (hook != null) { hook(c, m); return; }
        __17AIHigh_BTC_AIPerpP8Car_tObj_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___17AIHigh_BTC_AIPerp_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;

        uint prev = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prev);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Only RA is saved here, because this routine never uses S0 and keeps the object pointer
        // in A0 throughout.
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.A2 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
        c.V1 = ps.ReadU32(c.A0 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 156, c.V1);
        prev = c.V0;
        c.V0 += 0x5770;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5770, c.V0, prev);
        ps.WriteU32(c.A0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20, c.V0);
        // Restores the word that setup copied from offset 184 of the object referenced by the
        // first word.
        ps.WriteU32(c.A2 + 184, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 184, c.V1);
        // The first word is read again into V1 to restore offset 188 from the copy at offset 160.
        c.V1 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = ps.ReadU32(c.A0 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
        ps.WriteU32(c.V1 + 188, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 188, c.V0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 += 0x563C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x563C, c.V0, prev);
        // This is the last of two writes to offset 20 in this routine, so offset 20 holds this
        // address when the base teardown is called.
        ps.WriteU32(c.A0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20, c.V0);
        c.RA = 0x80060BAC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still holds the object pointer, so the base teardown receives the same object.
        ___11AIHigh_Base(c, m);
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        prev = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, prev);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(163)]
    public static void ___17AIHigh_BTC_AIPerp(CpuContext c, IMemory m) {
        var hook = __HookSlots[163];
        if (hook != null) { hook(c, m); return; }
        ___17AIHigh_BTC_AIPerp_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(164)]
    public static void AvoidCops__17AIHigh_BTC_AIPerp(CpuContext c, IMemory m) {
        // Same dispatch as the other entry points: a hook in slot 164 runs instead of
        // AvoidCops__17AIHigh_BTC_AIPerp_Orig.
        var hook = __HookSlots[164];
        if (hook != null) { hook(c, m); return; }
        AvoidCops__17AIHigh_BTC_AIPerp_Orig(c, m);
    }
}
